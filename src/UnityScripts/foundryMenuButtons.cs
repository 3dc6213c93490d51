/*
 * Handles clicks on the foundry menu buttons with one shared script, whose action is chosen by the
 * clicked object's name. Buttons open and close the store and ore menus, or trade ore held in
 * static player counters for Kascade at a fixed rate per unit. The static innerCollider flag is
 * set by the foundry triggers, and the store opens only while that flag is 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class foundryMenuButtons : MonoBehaviour
{
    public GameObject PlayerObject;
    public GameObject foundryOreMenuObject;
    public GameObject storeObject;
    public GameObject storeCloseButtonObject;
    public GameObject largeMenuObject;
    private player playerScript;
    [System.NonSerialized]
    public static int innerCollider;
    // Start is called before the first frame update
    new void Start()
    {
        playerScript = PlayerObject.GetComponent(typeof(player)) as player;
    }

    // Update is called once per frame
    void Update()
    {
        if(this.name == "storeCloseButton")
        {
            // Checked every frame, so the close button disappears when the ship leaves, even if no
            // one clicks it.
            if(innerCollider == 0)
            storeCloseButtonObject.SetActive(false);
        }
    }
    /// <summary>
    /// Unity calls this on a mouse press over this object's collider. The name checks are separate
    /// ifs, but each name matches at most one of them.
    /// </summary>
    void OnMouseDown()
    {
        if(this.name == "storeButton")
        {
            if(innerCollider == 1)
            {
                storeObject.SetActive(true);
                storeCloseButtonObject.SetActive(true);
                // The large menu stays hidden while the store is open; closing the store does not
                // turn it back on here.
                largeMenuObject.SetActive(false);
            }
        }
        if(this.name == "storeCloseButton")
        {
            storeObject.SetActive(false);
            storeCloseButtonObject.SetActive(false);
        }
        if(this.name == "sellOreButton")
        {
            foundryOreMenuObject.SetActive(true);
        }
        if(this.name == "oreBack")
        {
            foundryOreMenuObject.SetActive(false);
        }
        // Sells all stock at these rates per unit: copper 1, silver 5, gold 10, diamond 35,
        // uranium 50, silicon 75, crystal 100, magnesium 200, fluorite 500. For example, 3 copper
        // and 2 gold give 3 + 20 = 23 Kascade. Each loop stops at 0, so a count of zero or less is
        // left as it is.
        if(this.name == "sellAllButton")
        {
            while(player.Copper > 0)
            {   
                player.Copper--;
                player.Kascade ++;
            }
            while(player.Silver > 0)
            {
                player.Silver--;
                player.Kascade +=5;
            }
            while(player.Gold > 0)
            {
                player.Gold--;
                player.Kascade += 10;
            }
            while(player.Diamond > 0)
            {
                player.Diamond--;
                player.Kascade += 35;
            }
            while(player.Uranium > 0)
            {
                player.Uranium--;
                player.Kascade += 50;
            }
            while(player.Silicon > 0)
            {
                player.Silicon--;
                player.Kascade += 75;
            }
            while(player.Crystal > 0)
            {
                player.Crystal--;
                player.Kascade += 100;
            }
            while(player.Magnesium > 0)
            {
                player.Magnesium--;
                player.Kascade += 200;
            }
            while(player.Fluorite > 0)
            {
                player.Fluorite--;
                player.Kascade += 500;
            }
        }
        // The single-unit buttons use the same rates as sell-all and do nothing when the count is
        // already 0.
        if(this.name == "copperOneButton")
        {   if(player.Copper > 0)
            {
                player.Copper--;
                player.Kascade ++;
            }
        }
        if(this.name == "silverOneButton")
        {   if(player.Silver > 0)
            {
                player.Silver--;
                player.Kascade +=5;
            }
        }
        if(this.name == "goldOneButton")
        {   if(player.Gold > 0)
            {
                player.Gold--;
                player.Kascade +=10;
            }
        }
        if(this.name == "diamondOneButton")
        {   if(player.Diamond > 0)
            {
                player.Diamond--;
                player.Kascade +=35;
            }
        }
        if(this.name == "uraniumOneButton")
        {   if(player.Uranium > 0)
            {
                player.Uranium--;
                player.Kascade +=50;
            }
        }
        if(this.name == "siliconOneButton")
        {   if(player.Silicon > 0)
            {
                player.Silicon--;
                player.Kascade +=75;
            }
        }
        if(this.name == "crystalOneButton")
        {   if(player.Crystal > 0)
            {
                player.Crystal--;
                player.Kascade +=100;
            }
        }
        if(this.name == "magnesiumOneButton")
        {   if(player.Magnesium > 0)
            {
                player.Magnesium--;
                player.Kascade += 200;
            }
        }
        if(this.name == "fluoriteOneButton")
        {   if(player.Fluorite > 0)
            {
                player.Fluorite--;
                player.Kascade +=500;
            }
        }

    }
}
