/*
 * One script serves two foundry objects, told apart by name: foundryCenter spins and opens or
 * closes the foundry menus, and foundryInnerCollider decides whether the store may open. When a
 * ship part enters or leaves, the script writes static state that other scripts read:
 * playerMovement.linearDrag and foundryMenuButtons.innerCollider, which the store buttons check.
 */
using UnityEngine;
public class foundry : MonoBehaviour
{
    public GameObject PlayerObject;
    public GameObject foundryMenuObject;
    public GameObject foundryOreMenuObject;
    public GameObject foundryLocatorObject;
    public GameObject storeObject;
    public GameObject storeButtonObject;
    private playerMovement playerMovementScript;
    private Rigidbody2D PlayerRB;
    private Rigidbody2D RB;
    // Start is called before the first frame update
    new void Start()
    {
        if(this.name == "foundryCenter")
        {
            RB = GetComponent(typeof(Rigidbody2D)) as Rigidbody2D;
            // A single torque impulse at start; nothing here adds more, so any later spin comes
            // from the body's own physics settings.
            RB.AddTorque(2);
        }
        playerMovementScript = GetComponent(typeof(playerMovement)) as playerMovement;        
    }
    void OnTriggerEnter2D(Collider2D temp)
    {
        if(temp.gameObject.tag == "shipPart")
        {
            if(this.name == "foundryCenter")
            {
                playerMovement.linearDrag = 1;
                foundryMenuObject.SetActive(true);
                foundryLocatorObject.SetActive(false);
            }
            if(this.name == "foundryInnerCollider")
            {
                foundryMenuButtons.innerCollider = 1;
            }
        }        
    }
    void OnTriggerExit2D(Collider2D temp)
    {
        if(temp.gameObject.tag == "shipPart")
        {
            if(this.name == "foundryCenter")
            {
                // Leaving reverses the enter step and also closes the ore submenu, so it does not
                // stay open after the main foundry menu is hidden.
                playerMovement.linearDrag = 0;
                foundryMenuObject.SetActive(false);
                foundryOreMenuObject.SetActive(false);
                foundryLocatorObject.SetActive(true);
            }
            if(this.name == "foundryInnerCollider")
            {
                // The store is closed here because, once innerCollider is 0, the store button will
                // not reopen it until the ship comes back in.
                storeObject.SetActive(false);
                foundryMenuButtons.innerCollider = 0;
            }
        }        
    }
}
