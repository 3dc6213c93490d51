using UnityEngine;
using UnityEngine.SceneManagement;
public class largeDustTrail : MonoBehaviour
{
    public GameObject particleDust;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        Instantiate(particleDust, this.transform.position, this.transform.rotation);
    }
}
