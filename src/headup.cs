/*
 * Puts a world item into slot three. When lib.slot3 is false, pickup stores itemtyp 1 to 6 as
 * item3, sets SlotState3 to 1 and parks the item at nullPos. When the slot is taken, it raises
 * isUpError, which InventoryState shows for 30 ticks.
 */
using UnityEngine;
using UnityEngine.UI;

public class headup : MonoBehaviour
{
    public InventoryState lib;
    public GameObject item;
    public AudioClip impact;
    AudioSource audio;
    public int itemtyp;

    public void pickup()
    {
        // slot3 follows SlotState3 only after InventoryState's next FixedUpdate, so a pickup
        // registers as a full slot from then on.
        if (lib.slot3 == false)
        {
            // Only types above 1 play the clip, so type 1 is picked up silently. A type above 6
            // plays the clip but stores nothing.
            if (itemtyp > 1)
            {
                audio = GetComponent<AudioSource>();
                audio.PlayOneShot(impact, 0.7f);
            }
            if (itemtyp == 1)
            {
                lib.item3 = 1;
                lib.SlotState3 = 1;
                item.transform.position = GameObject.Find("nullPos").transform.position;
            }
            if (itemtyp == 2)
            {
                lib.item3 = 2;
                lib.SlotState3 = 1;
                item.transform.position = GameObject.Find("nullPos").transform.position;
            }
            if (itemtyp == 3)
            {
                lib.item3 = 3;
                lib.SlotState3 = 1;
                item.transform.position = GameObject.Find("nullPos").transform.position;
            }
            if (itemtyp == 4)
            {
                lib.item3 = 4;
                lib.SlotState3 = 1;
                item.transform.position = GameObject.Find("nullPos").transform.position;
            }
            if (itemtyp == 5)
            {
                lib.item3 = 5;
                lib.SlotState3 = 1;
                item.transform.position = GameObject.Find("nullPos").transform.position;
            }
            if (itemtyp == 6)
            {
                lib.item3 = 6;
                lib.SlotState3 = 1;
                item.transform.position = GameObject.Find("nullPos").transform.position;
            }
        }
        else
        {
            lib.isUpError = true;
        }
        }
    }
