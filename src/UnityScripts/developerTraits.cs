/*
 * When the scene starts, reads static flags on the player class to reveal bought level grids and
 * hide their red ship markers. It also turns on the developer menu indicator if that indicator is
 * off and player.persistance is 0.
 */
using UnityEngine;
public class developerTraits : MonoBehaviour
{
    public GameObject PlayerObject;
    private player playerScript;
    public GameObject level2GridObject;
    public GameObject shipLevel2Red;
    public GameObject level3GridObject;
    public GameObject shipLevel3Red;
    public GameObject developerMenuIndicator;
    // Start is called before the first frame update
    new void Start()
    {
        playerScript = PlayerObject.GetComponent(typeof(player)) as player;
        // Only the value 1 counts here; any other value leaves the grid and the red marker as they
        // were set in the scene.
        if(player.level2Bought == 1)
        {
            level2GridObject.SetActive(true);
            shipLevel2Red.SetActive(false);
        }
        if(player.level3Bought == 1)
        {
            level3GridObject.SetActive(true);
            shipLevel3Red.SetActive(false);
        }
        if(developerMenuIndicator.activeSelf == false)
        {
            if(player.persistance == 0)
            {
                developerMenuIndicator.SetActive(true);
            }
        }
    }
}
