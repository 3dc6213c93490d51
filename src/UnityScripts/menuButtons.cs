/*
 * Handles clicks on whichever object this script is attached to, choosing an action by that
 * object's own name. One script can therefore serve the restart, menu, close and developer
 * buttons, which share the menu, store and indicator objects and the player type's static fields.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class menuButtons : MonoBehaviour
{
    public GameObject PlayerObject;
    private player playerScript;
    public GameObject largeMenuObject;
    public GameObject storeObject;
    public GameObject closeStoreButtonObject;
    public GameObject developerMenuIndicator;
    // Start is called before the first frame update
    new void Start()
    {
        playerScript = PlayerObject.GetComponent(typeof(player)) as player;
    }

    void OnMouseDown()
    {
        if(this.name == "restartButton")
        {
            SceneManager.LoadScene(0);
        }
        if(this.name == "menuButton")
        {
            // Opening also hides the store and its close button; closing leaves them as they are.
            if(largeMenuObject.activeSelf == false)
            {
                largeMenuObject.SetActive(true);
                storeObject.SetActive(false);
                closeStoreButtonObject.SetActive(false);
            }
            else if(largeMenuObject.activeSelf == true)
            {
                largeMenuObject.SetActive(false);
            }
        }
        if(this.name == "closeMenuButton")
        {
            largeMenuObject.SetActive(false);
        }
        if(this.name == "developerMenuButton")
        {
            // Kascade is static, so each click adds another 150000: two clicks give 300000.
            player.Kascade = player.Kascade + 150000;
            player.persistance = 0;
            developerMenuIndicator.SetActive(true);
        }
        if(this.name == "developerMenuIndicator")
        {
            // Sets Kascade to zero rather than subtracting, so any amount gained before is lost
            // too.
            player.Kascade = 0;
            player.persistance = 1;
            developerMenuIndicator.SetActive(false);
        }

    }
}
