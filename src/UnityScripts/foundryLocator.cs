/*
 * Each frame aims this object's up axis along the line from the player to the foundry center; once
 * the player object is gone, it moves to the ore holder instead.
 */
using UnityEngine;
public class foundryLocator : MonoBehaviour
{
    public GameObject PlayerObject;
    public GameObject centerObject;
    public GameObject foundryOreHolderObject;
    // Update is called once per frame
    void Update()
    {
        if(PlayerObject != null)
        {
            this.transform.up = centerObject.transform.position - PlayerObject.transform.position;
        }
        else
        {
            this.transform.position = foundryOreHolderObject.transform.position;
        }
    }
}
