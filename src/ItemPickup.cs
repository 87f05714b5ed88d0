/*
 * Puts a picked-up item into the first of two inventory slots whose flag in lib is false, records
 * its type number in lib and moves the world object to the position of a scene object named
 * nullPos. pickup checks slot1 before slot2 and fills at most one of them per call. When both
 * flags are true it stores nothing and only sets lib.isDownError. Picking up type 6 also raises
 * one achievement counter once and shows a message in the language chosen by a saved preference.
 */
using UnityEngine;

public class ItemPickup : MonoBehaviour
{
    /// <summary>
    /// Shared inventory state: read for slot1 and slot2, and written with the item type, the slot
    /// state and the full-inventory error flag.
    /// </summary>
    public InventoryState lib;
    public MessageDisplay mind;
    public GameObject item;

    public AudioClip impact;
    public AudioClip AchievementSound;
    /// <summary>
    /// Fetched from this GameObject right before each sound, so an AudioSource must sit on the same
    /// object as this script.
    /// </summary>
    AudioSource audio;

    public achiv achiv;

    /// <summary>
    /// Item type number copied into the chosen slot; only 1 to 12 are stored and moved, and any
    /// other value leaves lib and the item untouched.
    /// </summary>
    public int itemtyp;

    /// <summary>
    /// The slot2 branch is an else, so one call fills only one slot. Example: slot1 false and
    /// itemtyp 3 sets item1 = 3 and SlotState1 = 1, and slot2 is never read.
    /// </summary>
    public void pickup()
    {
        if(lib.slot1 == false)
        {

		// Type 1 is picked up without sound; any type above 1 plays the impact clip, even a type
		// above 12 that stores nothing.
		if (itemtyp > 1)
		{
			audio = GetComponent<AudioSource>();
			audio.PlayOneShot(impact, 0.7F);
		}

			if (itemtyp==1)
			{
				lib.item1 = 1;
				lib.SlotState1 = 1;
				// GameObject.Find runs on each pickup and returns null when no object named
				// nullPos exists, which makes this line throw.
				item.transform.position = GameObject.Find("nullPos").transform.position;
			}
			
			if (itemtyp==2)
			{
				lib.item1 = 2;
				lib.SlotState1 = 1;
				item.transform.position = GameObject.Find("nullPos").transform.position;
			}

			if (itemtyp==3)
			{
				lib.item1 = 3;
				lib.SlotState1 = 1;
				item.transform.position = GameObject.Find("nullPos").transform.position;
			}

			if (itemtyp==4)
			{
				lib.item1 = 4;
				lib.SlotState1 = 1;
				item.transform.position = GameObject.Find("nullPos").transform.position;
			}

			if (itemtyp == 5)
			{
				lib.item1 = 5;
				lib.SlotState1 = 1;
				item.transform.position = GameObject.Find("nullPos").transform.position;
			}

			if (itemtyp == 6)
			{
				// Index 3 of the progress array counts this achievement. The check against 1 lets
				// the sound and message fire only on the first type 6 pickup, while later ones
				// still go into the slot.
				if (achiv.progress[3] < 1)
				{
					achiv.progress[3] = achiv.progress[3] + 1; audio = GetComponent<AudioSource>(); audio.PlayOneShot(AchievementSound, 0.7F);
					// Turns on the message display. The text is then chosen by the saved lng
					// preference, and a value outside 0 to 7 leaves the previous text in place.
					mind.isAct = true;
					if (PlayerPrefs.GetInt("lng") == 0)
					{
						mind.mindText.text = "Achieved achievement!";
					}
					if (PlayerPrefs.GetInt("lng") == 1)
					{
						mind.mindText.text = "Получено достижение!";
					}
					if (PlayerPrefs.GetInt("lng") == 2)
					{
						mind.mindText.text = "Osiągnięte osiągnięcie!";
					}
					if (PlayerPrefs.GetInt("lng") == 3)
					{
						mind.mindText.text = "Logro logrado!";
					}
					if (PlayerPrefs.GetInt("lng") == 4)
					{
						mind.mindText.text = "Conquista alcançada!";
					}
					if (PlayerPrefs.GetInt("lng") == 5)
					{
						mind.mindText.text = "Başarı elde edildi!";
					}
					if (PlayerPrefs.GetInt("lng") == 6)
					{
						mind.mindText.text = "取得了成就！";
					}
					if (PlayerPrefs.GetInt("lng") == 7)
					{
						mind.mindText.text = "Réalisation atteinte!";
					}
				}
				// The slot is filled whether or not the achievement was already earned.
				lib.item1 = 6;
				lib.SlotState1 = 1;
                item.transform.position = GameObject.Find("nullPos").transform.position;
			}

			if (itemtyp == 7)
			{
				lib.item1 = 7;
				lib.SlotState1 = 1;
				item.transform.position = GameObject.Find("nullPos").transform.position;
			}

			if (itemtyp == 8)
			{
				lib.item1 = 8;
				lib.SlotState1 = 1;
				item.transform.position = GameObject.Find("nullPos").transform.position;
			}

			if (itemtyp == 9)
			{
				lib.item1 = 9;
				lib.SlotState1 = 1;
				item.transform.position = GameObject.Find("nullPos").transform.position;
			}

			if (itemtyp == 10)
			{
				lib.item1 = 10;
				lib.SlotState1 = 1;
				item.transform.position = GameObject.Find("nullPos").transform.position;
			}

			if (itemtyp == 11)
			{
				lib.item1 = 11;
				lib.SlotState1 = 1;
				item.transform.position = GameObject.Find("nullPos").transform.position;
			}

			if (itemtyp == 12)
			{
				lib.item1 = 12;
				lib.SlotState1 = 1;
				item.transform.position = GameObject.Find("nullPos").transform.position;
			}
		}
        else if (lib.slot2 == false)
        {

		// Same steps as the slot1 branch, writing item2 and SlotState2 instead of item1 and
		// SlotState1.
		if (itemtyp > 1)
		{
			audio = GetComponent<AudioSource>();
			audio.PlayOneShot(impact, 0.7F);
		}

		    if (itemtyp==1)
		    {
			    lib.item2 = 1;
			    lib.SlotState2 = 1;
			    item.transform.position = GameObject.Find("nullPos").transform.position;
		    }
		
		    if (itemtyp==2)
		    {
			    lib.item2 = 2;
			    lib.SlotState2 = 1;
			    item.transform.position = GameObject.Find("nullPos").transform.position;
		    }

		    if (itemtyp==3)
		    {
			    lib.item2 = 3;
			    lib.SlotState2 = 1;
			    item.transform.position = GameObject.Find("nullPos").transform.position;
		    }

		    if (itemtyp==4)
		    {
			    lib.item2 = 4;
			    lib.SlotState2 = 1;
				item.transform.position = GameObject.Find("nullPos").transform.position;
		    }

			if (itemtyp == 5)
			{
				lib.item2 = 5;
				lib.SlotState2 = 1;
				item.transform.position = GameObject.Find("nullPos").transform.position;
			}

			if (itemtyp == 6)
			{
				if (achiv.progress[3] < 1)
				{
					achiv.progress[3] = achiv.progress[3] + 1; audio = GetComponent<AudioSource>(); audio.PlayOneShot(AchievementSound, 0.7F);
					mind.isAct = true;
					if (PlayerPrefs.GetInt("lng") == 0)
					{
						mind.mindText.text = "Achieved achievement!";
					}
					if (PlayerPrefs.GetInt("lng") == 1)
					{
						mind.mindText.text = "Получено достижение!";
					}
					if (PlayerPrefs.GetInt("lng") == 2)
					{
						mind.mindText.text = "Osiągnięte osiągnięcie!";
					}
					if (PlayerPrefs.GetInt("lng") == 3)
					{
						mind.mindText.text = "Logro logrado!";
					}
					if (PlayerPrefs.GetInt("lng") == 4)
					{
						mind.mindText.text = "Conquista alcançada!";
					}
					if (PlayerPrefs.GetInt("lng") == 5)
					{
						mind.mindText.text = "Başarı elde edildi!";
					}
					if (PlayerPrefs.GetInt("lng") == 6)
					{
						mind.mindText.text = "取得了成就！";
					}
					if (PlayerPrefs.GetInt("lng") == 7)
					{
						mind.mindText.text = "Réalisation atteinte!";
					}
				}
				lib.item2 = 6;
				lib.SlotState2 = 1;
                item.transform.position = GameObject.Find("nullPos").transform.position;
			}

			if (itemtyp == 7)
			{
				lib.item2 = 7;
				lib.SlotState2 = 1;
                item.transform.position = GameObject.Find("nullPos").transform.position;
			}

			if (itemtyp == 8)
			{
				lib.item2 = 8;
				lib.SlotState2 = 1;
                item.transform.position = GameObject.Find("nullPos").transform.position;
			}

			if (itemtyp == 9)
			{
				lib.item2 = 9;
				lib.SlotState2 = 1;
                item.transform.position = GameObject.Find("nullPos").transform.position;
			}

			if (itemtyp == 10)
			{
				lib.item2 = 10;
				lib.SlotState2 = 1;
                item.transform.position = GameObject.Find("nullPos").transform.position;
			}

			if (itemtyp == 11)
			{
				lib.item2 = 11;
				lib.SlotState2 = 1;
                item.transform.position = GameObject.Find("nullPos").transform.position;
			}

			if (itemtyp == 12)
			{
				lib.item2 = 12;
				lib.SlotState2 = 1;
                item.transform.position = GameObject.Find("nullPos").transform.position;
			}
		}
        else
        {
            // Both slot flags are true here, so the item stays where it is, no slot changes and no
            // sound plays; only the error flag is set.
            lib.isDownError = true;
        }

    }
}
