/*
 * Holds three inventory slots as item ids plus slot states, and mirrors them into PlayerPrefs
 * every physics tick. Start reads back the live keys i1 to i3 and s1 to s3 that FixedUpdate keeps
 * writing. Save and Load copy to and from a separate set of keys ending in Save, so a snapshot
 * stays apart from the live state. FixedUpdate also times the two error indicators.
 */
using UnityEngine;

public class InventoryState : MonoBehaviour
{
    /// <summary>
    /// Set from outside. Each flag shows its object for 30 ticks, then FixedUpdate clears the flag
    /// and resets its timer.
    /// </summary>
    public bool isUpError, isDownError;
    public bool isGlow;
    public GameObject upError, downError;
    public int upTime;
    public int downTime;
    /// <summary>
    /// Each is recomputed every tick as true when the matching SlotState is nonzero, so they trail
    /// a direct SlotState change by up to one tick.
    /// </summary>
    public bool slot1, slot2, slot3;
    public int item1, item2, item3;
    public int SlotState1, SlotState2, SlotState3;
    // Start is called before the first frame update
    void Start()
    {
        // PlayerPrefs.GetInt gives 0 for a missing key, so a first run starts with every slot
        // empty.
        item1 = PlayerPrefs.GetInt("i1");
        item2 = PlayerPrefs.GetInt("i2");
        item3 = PlayerPrefs.GetInt("i3");
        SlotState1 = PlayerPrefs.GetInt("s1");
        SlotState2 = PlayerPrefs.GetInt("s2");
        SlotState3 = PlayerPrefs.GetInt("s3");
    }

    public void Save()
    {
        PlayerPrefs.SetInt("s1Save", SlotState1);
        PlayerPrefs.SetInt("s2Save", SlotState2);
        PlayerPrefs.SetInt("s3Save", SlotState3);
        PlayerPrefs.SetInt("i1Save", item1);
        PlayerPrefs.SetInt("i2Save", item2);
        PlayerPrefs.SetInt("i3Save", item3);
    }
    /// <summary>
    /// Only ids and states are restored; the slot flags catch up on the next FixedUpdate.
    /// </summary>
    public void Load()
    {
        item1 = PlayerPrefs.GetInt("i1Save");
        item2 = PlayerPrefs.GetInt("i2Save");
        item3 = PlayerPrefs.GetInt("i3Save");
        SlotState1 = PlayerPrefs.GetInt("s1Save");
        SlotState2 = PlayerPrefs.GetInt("s2Save");
        SlotState3 = PlayerPrefs.GetInt("s3Save");
    }

    void FixedUpdate()
    {
        if (isUpError)
        {
            upError.SetActive(true);
            upTime ++;
            if (upTime >= 30)
            {
                isUpError = false;
                upTime = 0;
            }
        }
        else
        {
            upError.SetActive(false);
        }
        if (isDownError)
        {
            downError.SetActive(true);
            downTime++;
            if (downTime >= 30)
            {
                isDownError = false;
                downTime = 0;
            }
        }
        else
        {
            downError.SetActive(false);
        }
        if (SlotState1 == 0)
        {
            slot1 = false;
        }
        else
        {
            slot1 = true;
        }
        if (SlotState2 == 0)
        {
            slot2 = false;
        }
        else
        {
            slot2 = true;
        }
        if (SlotState3 == 0)
        {
            slot3 = false;
        }
        else
        {
            slot3 = true;
        }
        // Written every tick, so the unsuffixed keys always hold the latest state regardless of
        // Save.
        PlayerPrefs.SetInt("s1", SlotState1);
        PlayerPrefs.SetInt("s2", SlotState2);
        PlayerPrefs.SetInt("s3", SlotState3);
        PlayerPrefs.SetInt("i1", item1);
        PlayerPrefs.SetInt("i2", item2);
        PlayerPrefs.SetInt("i3", item3);
    }
}
