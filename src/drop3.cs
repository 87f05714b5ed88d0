/*
 * Runs slot three's press-and-hold button with the same counter scheme as the other slot scripts,
 * but advances it in Update, so the hold is counted in frames. A long press does not consume
 * anything. Id 3 toggles NightVision with a clip, and id 6 enters or leaves the pocket dimension
 * through Scp1499Control, depending on stats.isPd. A short press drops ids 1 to 6 at droppos and
 * empties slot three.
 */
using UnityEngine;
using UnityEngine.UI;

public class drop3 : MonoBehaviour
{
    public InventoryState lib;
    public Transform card1, card2, card3, armor, ssuit, scp1499;
    public AudioClip impact, nvon;
    AudioSource audio;
    public Image useValue;
    public bool isdrop, isuse;
    public bool iskl;
    /// <summary>
    /// Counts frames rather than physics ticks, so the time needed to reach 20 depends on frame
    /// rate.
    /// </summary>
    public int touse;
    public stats stats;
    public PocketDimensionRoom Scp1499Control;
    public NightVision NightVision;


    public void Down()
    {
        if (stats.isPd != 3)
        {
            iskl = true;
            Debug.Log("3");
        }
    }

    public void Up()
    {
        iskl = false;
        Debug.Log("2");
        if (touse <= 19)
        {
            isdrop = true;
            touse = 0;
            
        }
        touse = 0;
    }
    void Update()
    {
        useValue.fillAmount = touse / 20f;
        // Gains two per frame while held, counting the increment at the end of Update, and
        // triggers a use once it passes 19 at this check.
        if (iskl)
        {
            touse++;
            if (touse >= 20)
            {
                isuse = true;
                iskl = false;
            }
        }

        if (isuse)
        {
            // isuse is cleared at once, so each long press toggles exactly once and the item stays
            // in the slot. impact plays on switching off and nvon on switching on.
            if (lib.item3 == 3)
            {
                Debug.Log("3");
                isuse = false;
                if (NightVision.isAct)
                {
                    NightVision.isAct = false;
                        audio = GetComponent<AudioSource>();
                        audio.PlayOneShot(impact, 0.7f);
                }
                else
                {
                    NightVision.isAct = true;
                        audio = GetComponent<AudioSource>();
                        audio.PlayOneShot(nvon, 0.7f);
                }
            }
            else if (lib.item3 == 6)
            {
                Debug.Log("4");
                isuse = false;
                    // With isPd at 0, the player's position is stored as three floats and then
                    // EnterPocketDimension is called. With isPd at 2, ExitPocketDimension is
                    // called instead. Any other value does nothing.
                    if (stats.isPd == 0)
                    {
                        Scp1499Control.lastPlyPosX = Scp1499Control.Player.position.x;
                        Scp1499Control.lastPlyPosY = Scp1499Control.Player.position.y;
                        Scp1499Control.lastPlyPosZ = Scp1499Control.Player.position.z;
                        Scp1499Control.EnterPocketDimension();
                }
                    else if (stats.isPd == 2)
                    {
                        Scp1499Control.ExitPocketDimension();
                    }
            }
            else 
            {
                isuse = false;
            }
        }




        if (isdrop)
            {
            if (lib.item3 != 0)
            {
                audio = GetComponent<AudioSource>();
                audio.PlayOneShot(impact, 0.7f);
            }
            if (lib.item3 == 1)
            {
                card1.transform.position = GameObject.Find("droppos").transform.position;
                lib.item3 = 0;
                lib.SlotState3 = 0;
            }
            if (lib.item3 == 2)
            {
                card2.transform.position = GameObject.Find("droppos").transform.position;
                lib.item3 = 0;
                lib.SlotState3 = 0;
            }
            if (lib.item3 == 3)
            {
                card3.transform.position = GameObject.Find("droppos").transform.position;
                lib.item3 = 0;
                lib.SlotState3 = 0;
            }
            if (lib.item3 == 4)
            {
                armor.transform.position = GameObject.Find("droppos").transform.position;
                lib.item3 = 0;
                lib.SlotState3 = 0;
            }
            if (lib.item3 == 5)
            {
                ssuit.transform.position = GameObject.Find("droppos").transform.position;
                lib.item3 = 0;
                lib.SlotState3 = 0;
            }
            if (lib.item3 == 6)
            {
                // Dropping id 6 while isPd is 2 first calls ExitPocketDimension, and only then
                // moves the object to droppos.
                if (stats.isPd == 2)
                {
                    Scp1499Control.ExitPocketDimension();
                }
                scp1499.transform.position = GameObject.Find("droppos").transform.position;
                lib.item3 = 0;
                lib.SlotState3 = 0;
            }
            // Cleared even when slot three was empty, so one release drops at most one item.
            isdrop = false;
        }
        if (iskl)
        {
            touse++;
        }
    }
}
