using UnityEngine;
public class foundryRing1 : MonoBehaviour
{
    private Rigidbody2D RB;
    // Start is called before the first frame update
    new void Start()
    {
        RB = GetComponent(typeof(Rigidbody2D)) as Rigidbody2D;
        RB.AddTorque(-3);
    }
}
