/*
 * Keeps one object's world position in PlayerPrefs under keys chosen by its slot number num, in
 * two copies: a live copy that Update rewrites every frame and a snapshot that Save writes on
 * demand. Start restores from the live copy, but only when the shared flag stored under "it" is 1,
 * while Load restores from the snapshot and copies its flag into isTime without checking it.
 * Update sets isTime to 1 once its frame counter has passed 20 and stores it under "it" every
 * frame, so a run that began with the flag at 0 turns it on only after more than 21 frames. Both
 * restore paths fall back to nullObj's position when all three stored coordinates read as zero,
 * and Reset moves there directly.
 */
using UnityEngine;

/// <summary>
/// Each instance owns the key set for its own num in 0 to 23. Any other num makes Update, Save,
/// Start and Load touch no position keys at all, though the flag keys are still read and written.
/// The flag keys "it" and "itSave" carry no num, so every instance shares them. Two instances given
/// the same num overwrite each other's coordinates, and whichever Update runs later in a frame
/// wins.
/// </summary>
public class itemsSave : MonoBehaviour
{
    public static itemsSave instance = null;
    /// <summary>
    /// Frame counter for Update. It climbs by one per frame while it is at most 20 and stops at 21,
    /// because the increment branch no longer runs once the value passes 20. Being public, it can
    /// be preset in the Inspector, and a start value above 20 makes isTime become 1 on the very
    /// first Update.
    /// </summary>
    public int time;
    /// <summary>
    /// Update only ever assigns 1 to this field. Start and Load copy it from PlayerPrefs, so it
    /// holds whatever int those keys contain, and those keys are themselves stored from this field
    /// by Update and Save.
    /// </summary>
    public int isTime;
    /// <summary>
    /// Its current position is the fallback spot for Reset and for both restore paths. It is read
    /// each time rather than cached, so moving this object changes where later fallbacks land.
    /// </summary>
    public GameObject nullObj;
    /// <summary>
    /// Slot number that selects the key suffix. For num 5 the live keys are posX5, posY5 and posZ5,
    /// and the snapshot keys are posX5Save, posY5Save and posZ5Save.
    /// </summary>
    public int num;
    

    /// <summary>
    /// Moves the object to nullObj's position without touching PlayerPrefs. The next Update then
    /// writes that position into the live keys, so a later Start with "it" at 1 also puts the
    /// object there. Unity also calls a method with this name in the editor when the component is
    /// added or reset from the Inspector.
    /// </summary>
    public void Reset()
    {
        // The position is copied once, and the object does not follow nullObj afterwards.
        transform.position = nullObj.transform.position;
    }

    /// <summary>
    /// Runs once per frame after Start. It first advances the counter and flag, then stores the
    /// flag and the current position, so the live keys always mirror the most recent frame rather
    /// than a chosen moment.
    /// </summary>
    private void Update()
    {
        // Counter trace from 0: frames one to 21 raise time to 21, and frame 22 takes the else
        // branch and sets isTime to 1. From then on only the else branch runs.
        if(time <= 20)
        {
            // time never grows past 21 here, because this branch stops once the value exceeds 20.
            time = time + 1;
        }
        else if(time > 20)
        {
            // This assignment repeats every frame after the threshold, so an isTime that Load set
            // to 0 is turned back to 1 on this instance's next Update.
            isTime = 1;
        }

        // Written every frame, including the first 21 frames, when isTime may still be 0. Quitting
        // or reloading a scene that early can leave "it" at 0 and make the next Start skip
        // restoring. Because the key has no num suffix, the last instance to run Update in a frame
        // decides the stored value.
        PlayerPrefs.SetInt("it", isTime);

        // The chain tests num against each value from 0 to 23 in turn. Only one branch can match,
        // so the later ifs cost a comparison each but write nothing. With num 0 and the object at
        // (1.5, 0, -2), posX0 becomes 1.5, posY0 becomes 0 and posZ0 becomes -2.
        if (num == 0)
        { 
            PlayerPrefs.SetFloat("posX0", transform.position.x);
            PlayerPrefs.SetFloat("posY0", transform.position.y);
            PlayerPrefs.SetFloat("posZ0", transform.position.z);
        }
        // The three reads of transform.position give one consistent vector, because nothing
        // between them moves the object.
        if (num == 1)
        {
            PlayerPrefs.SetFloat("posX1", transform.position.x);
            PlayerPrefs.SetFloat("posY1", transform.position.y);
            PlayerPrefs.SetFloat("posZ1", transform.position.z);
        }
        if (num == 2)
        {
            PlayerPrefs.SetFloat("posX2", transform.position.x);
            PlayerPrefs.SetFloat("posY2", transform.position.y);
            PlayerPrefs.SetFloat("posZ2", transform.position.z);
        }
        if (num == 3)
        {
            PlayerPrefs.SetFloat("posX3", transform.position.x);
            PlayerPrefs.SetFloat("posY3", transform.position.y);
            PlayerPrefs.SetFloat("posZ3", transform.position.z);
        }
        if (num == 4)
        {
            PlayerPrefs.SetFloat("posX4", transform.position.x);
            PlayerPrefs.SetFloat("posY4", transform.position.y);
            PlayerPrefs.SetFloat("posZ4", transform.position.z);
        }
        if (num == 5)
        {
            PlayerPrefs.SetFloat("posX5", transform.position.x);
            PlayerPrefs.SetFloat("posY5", transform.position.y);
            PlayerPrefs.SetFloat("posZ5", transform.position.z);
        }
        if (num == 6)
        {
            PlayerPrefs.SetFloat("posX6", transform.position.x);
            PlayerPrefs.SetFloat("posY6", transform.position.y);
            PlayerPrefs.SetFloat("posZ6", transform.position.z);
        }
        if (num == 7)
        {
            PlayerPrefs.SetFloat("posX7", transform.position.x);
            PlayerPrefs.SetFloat("posY7", transform.position.y);
            PlayerPrefs.SetFloat("posZ7", transform.position.z);
        }
        if (num == 8)
        {
            PlayerPrefs.SetFloat("posX8", transform.position.x);
            PlayerPrefs.SetFloat("posY8", transform.position.y);
            PlayerPrefs.SetFloat("posZ8", transform.position.z);
        }
        if (num == 9)
        {
            PlayerPrefs.SetFloat("posX9", transform.position.x);
            PlayerPrefs.SetFloat("posY9", transform.position.y);
            PlayerPrefs.SetFloat("posZ9", transform.position.z);
        }
        // From num 10 on, the key names carry two digits, as in posX10. They are still literal
        // strings, so a key and its branch's num must be changed together.
        if (num == 10)
        {
            PlayerPrefs.SetFloat("posX10", transform.position.x);
            PlayerPrefs.SetFloat("posY10", transform.position.y);
            PlayerPrefs.SetFloat("posZ10", transform.position.z);
        }
        if (num == 11)
        {
            PlayerPrefs.SetFloat("posX11", transform.position.x);
            PlayerPrefs.SetFloat("posY11", transform.position.y);
            PlayerPrefs.SetFloat("posZ11", transform.position.z);
        }
        if (num == 12)
        {
            PlayerPrefs.SetFloat("posX12", transform.position.x);
            PlayerPrefs.SetFloat("posY12", transform.position.y);
            PlayerPrefs.SetFloat("posZ12", transform.position.z);

        }
        // For num 13 the keys are posX13, posY13 and posZ13. Coordinates are stored as
        // single-precision floats, the same type transform.position holds, so the round trip
        // through Start returns the same values.
        if (num == 13)
        {
            PlayerPrefs.SetFloat("posX13", transform.position.x);
            PlayerPrefs.SetFloat("posY13", transform.position.y);
            PlayerPrefs.SetFloat("posZ13", transform.position.z);
        }
        if (num == 14)
        {
            PlayerPrefs.SetFloat("posX14", transform.position.x);
            PlayerPrefs.SetFloat("posY14", transform.position.y);
            PlayerPrefs.SetFloat("posZ14", transform.position.z);
        }
        if (num == 15)
        {
            PlayerPrefs.SetFloat("posX15", transform.position.x);
            PlayerPrefs.SetFloat("posY15", transform.position.y);
            PlayerPrefs.SetFloat("posZ15", transform.position.z);
        }
        if (num == 16)
        {
            PlayerPrefs.SetFloat("posX16", transform.position.x);
            PlayerPrefs.SetFloat("posY16", transform.position.y);
            PlayerPrefs.SetFloat("posZ16", transform.position.z);
        }
        if (num == 17)
        {
            PlayerPrefs.SetFloat("posX17", transform.position.x);
            PlayerPrefs.SetFloat("posY17", transform.position.y);
            PlayerPrefs.SetFloat("posZ17", transform.position.z);
        }
        if (num == 18)
        {
            PlayerPrefs.SetFloat("posX18", transform.position.x);
            PlayerPrefs.SetFloat("posY18", transform.position.y);
            PlayerPrefs.SetFloat("posZ18", transform.position.z);
        }
        if (num == 19)
        {
            PlayerPrefs.SetFloat("posX19", transform.position.x);
            PlayerPrefs.SetFloat("posY19", transform.position.y);
            PlayerPrefs.SetFloat("posZ19", transform.position.z);
        }
        // For one instance, each frame writes four keys: "it" plus the three coordinates of its
        // slot.
        if (num == 20)
        {
            PlayerPrefs.SetFloat("posX20", transform.position.x);
            PlayerPrefs.SetFloat("posY20", transform.position.y);
            PlayerPrefs.SetFloat("posZ20", transform.position.z);
        }
        if (num == 21)
        {
            PlayerPrefs.SetFloat("posX21", transform.position.x);
            PlayerPrefs.SetFloat("posY21", transform.position.y);
            PlayerPrefs.SetFloat("posZ21", transform.position.z);
        }
        if (num == 22)
        {
            PlayerPrefs.SetFloat("posX22", transform.position.x);
            PlayerPrefs.SetFloat("posY22", transform.position.y);
            PlayerPrefs.SetFloat("posZ22", transform.position.z);
        }
        // num 23 is the highest slot handled. A num of 24 or a negative num falls through every
        // branch and leaves the position unrecorded, while "it" is still written above.
        if (num == 23)
        {
            PlayerPrefs.SetFloat("posX23", transform.position.x);
            PlayerPrefs.SetFloat("posY23", transform.position.y);
            PlayerPrefs.SetFloat("posZ23", transform.position.z);
        }
    }
    /// <summary>
    /// Copies the flag and the current position to a separate key set with a Save suffix, which
    /// Update never touches. The snapshot therefore keeps its values until Save runs again for the
    /// same num. It does not read the live keys; it takes transform.position at the moment of the
    /// call.
    /// </summary>
    public void Save()
    {
        // Shared across instances, like "it". The stored value is isTime as of this instance's
        // last Update or Load, for example 1 once the instance has run more than 21 frames.
        PlayerPrefs.SetInt("itSave", isTime);

        // Uses the same 0 to 23 dispatch as Update. The snapshot for num 0 goes to posX0Save,
        // posY0Save and posZ0Save.
        if (num == 0)
        {
            // A second Save overwrites all three keys, so only the latest snapshot per slot is
            // kept.
            PlayerPrefs.SetFloat("posX0Save", transform.position.x);
            PlayerPrefs.SetFloat("posY0Save", transform.position.y);
            PlayerPrefs.SetFloat("posZ0Save", transform.position.z);
        }
        if (num == 1)
        {
            PlayerPrefs.SetFloat("posX1Save", transform.position.x);
            PlayerPrefs.SetFloat("posY1Save", transform.position.y);
            PlayerPrefs.SetFloat("posZ1Save", transform.position.z);
        }
        if (num == 2)
        {
            PlayerPrefs.SetFloat("posX2Save", transform.position.x);
            PlayerPrefs.SetFloat("posY2Save", transform.position.y);
            PlayerPrefs.SetFloat("posZ2Save", transform.position.z);
        }
        if (num == 3)
        {
            PlayerPrefs.SetFloat("posX3Save", transform.position.x);
            PlayerPrefs.SetFloat("posY3Save", transform.position.y);
            PlayerPrefs.SetFloat("posZ3Save", transform.position.z);
        }
        if (num == 4)
        {
            PlayerPrefs.SetFloat("posX4Save", transform.position.x);
            PlayerPrefs.SetFloat("posY4Save", transform.position.y);
            PlayerPrefs.SetFloat("posZ4Save", transform.position.z);
        }
        if (num == 5)
        {
            PlayerPrefs.SetFloat("posX5Save", transform.position.x);
            PlayerPrefs.SetFloat("posY5Save", transform.position.y);
            PlayerPrefs.SetFloat("posZ5Save", transform.position.z);
        }
        if (num == 6)
        {
            PlayerPrefs.SetFloat("posX6Save", transform.position.x);
            PlayerPrefs.SetFloat("posY6Save", transform.position.y);
            PlayerPrefs.SetFloat("posZ6Save", transform.position.z);
        }
        if (num == 7)
        {
            PlayerPrefs.SetFloat("posX7Save", transform.position.x);
            PlayerPrefs.SetFloat("posY7Save", transform.position.y);
            PlayerPrefs.SetFloat("posZ7Save", transform.position.z);
        }
        // For num 8 the keys are posX8Save, posY8Save and posZ8Save. These names never collide
        // with the live keys such as posX8, and that keeps the snapshot apart from Update's
        // per-frame writes.
        if (num == 8)
        {
            PlayerPrefs.SetFloat("posX8Save", transform.position.x);
            PlayerPrefs.SetFloat("posY8Save", transform.position.y);
            PlayerPrefs.SetFloat("posZ8Save", transform.position.z);
        }
        if (num == 9)
        {
            PlayerPrefs.SetFloat("posX9Save", transform.position.x);
            PlayerPrefs.SetFloat("posY9Save", transform.position.y);
            PlayerPrefs.SetFloat("posZ9Save", transform.position.z);
        }
        if (num == 10)
        {
            PlayerPrefs.SetFloat("posX10Save", transform.position.x);
            PlayerPrefs.SetFloat("posY10Save", transform.position.y);
            PlayerPrefs.SetFloat("posZ10Save", transform.position.z);
        }
        if (num == 11)
        {
            PlayerPrefs.SetFloat("posX11Save", transform.position.x);
            PlayerPrefs.SetFloat("posY11Save", transform.position.y);
            PlayerPrefs.SetFloat("posZ11Save", transform.position.z);
        }
        if (num == 12)
        {
            PlayerPrefs.SetFloat("posX12Save", transform.position.x);
            PlayerPrefs.SetFloat("posY12Save", transform.position.y);
            PlayerPrefs.SetFloat("posZ12Save", transform.position.z);
        }
        if (num == 13)
        {
            PlayerPrefs.SetFloat("posX13Save", transform.position.x);
            PlayerPrefs.SetFloat("posY13Save", transform.position.y);
            PlayerPrefs.SetFloat("posZ13Save", transform.position.z);
        }
        if (num == 14)
        {
            PlayerPrefs.SetFloat("posX14Save", transform.position.x);
            PlayerPrefs.SetFloat("posY14Save", transform.position.y);
            PlayerPrefs.SetFloat("posZ14Save", transform.position.z);
        }
        if (num == 15)
        {
            PlayerPrefs.SetFloat("posX15Save", transform.position.x);
            PlayerPrefs.SetFloat("posY15Save", transform.position.y);
            PlayerPrefs.SetFloat("posZ15Save", transform.position.z);
        }
        if (num == 16)
        {
            PlayerPrefs.SetFloat("posX16Save", transform.position.x);
            PlayerPrefs.SetFloat("posY16Save", transform.position.y);
            PlayerPrefs.SetFloat("posZ16Save", transform.position.z);
        }
        if (num == 17)
        {
            PlayerPrefs.SetFloat("posX17Save", transform.position.x);
            PlayerPrefs.SetFloat("posY17Save", transform.position.y);
            PlayerPrefs.SetFloat("posZ17Save", transform.position.z);
        }
        if (num == 18)
        {
            PlayerPrefs.SetFloat("posX18Save", transform.position.x);
            PlayerPrefs.SetFloat("posY18Save", transform.position.y);
            PlayerPrefs.SetFloat("posZ18Save", transform.position.z);
        }
        if (num == 19)
        {
            PlayerPrefs.SetFloat("posX19Save", transform.position.x);
            PlayerPrefs.SetFloat("posY19Save", transform.position.y);
            PlayerPrefs.SetFloat("posZ19Save", transform.position.z);
        }
        // A position of exactly (0, 0, 0) saved here reads back in Load as the empty case. The
        // object is then moved to nullObj's position rather than restored to the origin.
        if (num == 20)
        {
            PlayerPrefs.SetFloat("posX20Save", transform.position.x);
            PlayerPrefs.SetFloat("posY20Save", transform.position.y);
            PlayerPrefs.SetFloat("posZ20Save", transform.position.z);
        }
        if (num == 21)
        {
            PlayerPrefs.SetFloat("posX21Save", transform.position.x);
            PlayerPrefs.SetFloat("posY21Save", transform.position.y);
            PlayerPrefs.SetFloat("posZ21Save", transform.position.z);
        }
        if (num == 22)
        {
            PlayerPrefs.SetFloat("posX22Save", transform.position.x);
            PlayerPrefs.SetFloat("posY22Save", transform.position.y);
            PlayerPrefs.SetFloat("posZ22Save", transform.position.z);
        }
        // This is the last handled slot. Save with a num outside 0 to 23 still stores itSave but
        // no coordinates, and a later Load for that object then changes only isTime.
        if (num == 23)
        {
            PlayerPrefs.SetFloat("posX23Save", transform.position.x);
            PlayerPrefs.SetFloat("posY23Save", transform.position.y);
            PlayerPrefs.SetFloat("posZ23Save", transform.position.z);
        }
    }
    /// <summary>
    /// Restores the snapshot written by Save. Unlike Start, it assigns isTime from itSave
    /// unconditionally and restores the position without checking that flag. Because it reads only
    /// Save-suffixed keys, it ignores where Update last recorded the object.
    /// </summary>
    public void Load()
    {
        // GetInt returns 0 when itSave has never been written. A Load before any Save therefore
        // sets isTime to 0 until Update raises it again once time is past 20.
        isTime = PlayerPrefs.GetInt("itSave");
       
        // Trace for num 0: if Save stored (3, 0, 4), the zero test fails on X and the object moves
        // to (3, 0, 4). If nothing was saved, GetFloat returns its default 0 for all three keys,
        // and the object goes to nullObj's position instead.
        if(num == 0)
        {
            // The test needs all three coordinates to be exactly zero. A position with any nonzero
            // coordinate, even (0, 0, 0.001), is restored as stored.
            if (PlayerPrefs.GetFloat("posY0Save") == 0 && PlayerPrefs.GetFloat("posX0Save") == 0 && PlayerPrefs.GetFloat("posZ0Save") == 0)
            {
                transform.position = nullObj.transform.position;
            }
            else
            {
                // The coordinates are read a second time here, after the zero test. They match the
                // tested values, because nothing writes these keys in between.
                transform.position = new Vector3(PlayerPrefs.GetFloat("posX0Save"), PlayerPrefs.GetFloat("posY0Save"), PlayerPrefs.GetFloat("posZ0Save"));
            }
        }
        if(num == 1)
        {
            // The keys are checked in Y, X, Z order, and && stops at the first nonzero value, so
            // the remaining reads are skipped in that case.
            if (PlayerPrefs.GetFloat("posY1Save") == 0 && PlayerPrefs.GetFloat("posX1Save") == 0 && PlayerPrefs.GetFloat("posZ1Save") == 0)
            {
                transform.position = nullObj.transform.position;
            }
            else
            {
                transform.position = new Vector3(PlayerPrefs.GetFloat("posX1Save"), PlayerPrefs.GetFloat("posY1Save"), PlayerPrefs.GetFloat("posZ1Save"));
            }
        }
        if (num == 2)
        {
            if (PlayerPrefs.GetFloat("posY2Save") == 0 && PlayerPrefs.GetFloat("posX2Save") == 0 && PlayerPrefs.GetFloat("posZ2Save") == 0)
            {
                transform.position = nullObj.transform.position;
            }
            else
            {
                transform.position = new Vector3(PlayerPrefs.GetFloat("posX2Save"), PlayerPrefs.GetFloat("posY2Save"), PlayerPrefs.GetFloat("posZ2Save"));
            }
        }
        if (num == 3)
        {
            if (PlayerPrefs.GetFloat("posY3Save") == 0 && PlayerPrefs.GetFloat("posX3Save") == 0 && PlayerPrefs.GetFloat("posZ3Save") == 0)
            {
                transform.position = nullObj.transform.position;
            }
            else
            {
                transform.position = new Vector3(PlayerPrefs.GetFloat("posX3Save"), PlayerPrefs.GetFloat("posY3Save"), PlayerPrefs.GetFloat("posZ3Save"));
            }
        }
        if (num == 4)
        {
            if (PlayerPrefs.GetFloat("posY4Save") == 0 && PlayerPrefs.GetFloat("posX4Save") == 0 && PlayerPrefs.GetFloat("posZ4Save") == 0)
            {
                transform.position = nullObj.transform.position;
            }
            else
            {
                transform.position = new Vector3(PlayerPrefs.GetFloat("posX4Save"), PlayerPrefs.GetFloat("posY4Save"), PlayerPrefs.GetFloat("posZ4Save"));
            }
        }
        // Assigning transform.position moves the object at once, and child transforms move with it
        // because they are positioned relative to this one.
        if (num == 5)
        {
            if (PlayerPrefs.GetFloat("posY5Save") == 0 && PlayerPrefs.GetFloat("posX5Save") == 0 && PlayerPrefs.GetFloat("posZ5Save") == 0)
            {
                transform.position = nullObj.transform.position;
            }
            else
            {
                transform.position = new Vector3(PlayerPrefs.GetFloat("posX5Save"), PlayerPrefs.GetFloat("posY5Save"), PlayerPrefs.GetFloat("posZ5Save"));
            }
        }
        if (num == 6)
        {
            if (PlayerPrefs.GetFloat("posY6Save") == 0 && PlayerPrefs.GetFloat("posX6Save") == 0 && PlayerPrefs.GetFloat("posZ6Save") == 0)
            {
                transform.position = nullObj.transform.position;
            }
            else
            {
                transform.position = new Vector3(PlayerPrefs.GetFloat("posX6Save"), PlayerPrefs.GetFloat("posY6Save"), PlayerPrefs.GetFloat("posZ6Save"));
            }
        }
        if (num == 7)
        {
            if (PlayerPrefs.GetFloat("posY7Save") == 0 && PlayerPrefs.GetFloat("posX7Save") == 0 && PlayerPrefs.GetFloat("posZ7Save") == 0)
            {
                transform.position = nullObj.transform.position;
            }
            else
            {
                transform.position = new Vector3(PlayerPrefs.GetFloat("posX7Save"), PlayerPrefs.GetFloat("posY7Save"), PlayerPrefs.GetFloat("posZ7Save"));
            }
        }
        if (num == 8)
        {
            if (PlayerPrefs.GetFloat("posY8Save") == 0 && PlayerPrefs.GetFloat("posX8Save") == 0 && PlayerPrefs.GetFloat("posZ8Save") == 0)
            {
                transform.position = nullObj.transform.position;
            }
            else
            {
                transform.position = new Vector3(PlayerPrefs.GetFloat("posX8Save"), PlayerPrefs.GetFloat("posY8Save"), PlayerPrefs.GetFloat("posZ8Save"));
            }
        }
        if (num == 9)
        {
            if (PlayerPrefs.GetFloat("posY9Save") == 0 && PlayerPrefs.GetFloat("posX9Save") == 0 && PlayerPrefs.GetFloat("posZ9Save") == 0)
            {
                transform.position = nullObj.transform.position;
            }
            else
            {
                transform.position = new Vector3(PlayerPrefs.GetFloat("posX9Save"), PlayerPrefs.GetFloat("posY9Save"), PlayerPrefs.GetFloat("posZ9Save"));
            }
        }
        // Only the position is restored. Rotation and scale keep whatever values the object has
        // when Load runs, since neither Save nor Update stores them.
        if (num == 10)
        {
            if (PlayerPrefs.GetFloat("posY10Save") == 0 && PlayerPrefs.GetFloat("posX10Save") == 0 && PlayerPrefs.GetFloat("posZ10Save") == 0)
            {
                transform.position = nullObj.transform.position;
            }
            else
            {
                transform.position = new Vector3(PlayerPrefs.GetFloat("posX10Save"), PlayerPrefs.GetFloat("posY10Save"), PlayerPrefs.GetFloat("posZ10Save"));
            }
        }
        if (num == 11)
        {
            if (PlayerPrefs.GetFloat("posY11Save") == 0 && PlayerPrefs.GetFloat("posX11Save") == 0 && PlayerPrefs.GetFloat("posZ11Save") == 0)
            {
                transform.position = nullObj.transform.position;
            }
            else
            {
                transform.position = new Vector3(PlayerPrefs.GetFloat("posX11Save"), PlayerPrefs.GetFloat("posY11Save"), PlayerPrefs.GetFloat("posZ11Save"));
            }
        }
        if (num == 12)
        {
            if (PlayerPrefs.GetFloat("posY12Save") == 0 && PlayerPrefs.GetFloat("posX12Save") == 0 && PlayerPrefs.GetFloat("posZ12Save") == 0)
            {
                transform.position = nullObj.transform.position;
            }
            else
            {
                transform.position = new Vector3(PlayerPrefs.GetFloat("posX12Save"), PlayerPrefs.GetFloat("posY12Save"), PlayerPrefs.GetFloat("posZ12Save"));
            }
        }
        if (num == 13)
        {
            if (PlayerPrefs.GetFloat("posY13Save") == 0 && PlayerPrefs.GetFloat("posX13Save") == 0 && PlayerPrefs.GetFloat("posZ13Save") == 0)
            {
                transform.position = nullObj.transform.position;
            }
            else
            {
                transform.position = new Vector3(PlayerPrefs.GetFloat("posX13Save"), PlayerPrefs.GetFloat("posY13Save"), PlayerPrefs.GetFloat("posZ13Save"));
            }
        }
        if (num == 14)
        {
            if (PlayerPrefs.GetFloat("posY14Save") == 0 && PlayerPrefs.GetFloat("posX14Save") == 0 && PlayerPrefs.GetFloat("posZ14Save") == 0)
            {
                transform.position = nullObj.transform.position;
            }
            else
            {
                transform.position = new Vector3(PlayerPrefs.GetFloat("posX14Save"), PlayerPrefs.GetFloat("posY14Save"), PlayerPrefs.GetFloat("posZ14Save"));
            }
        }
        if (num == 15)
        {
            if (PlayerPrefs.GetFloat("posY15Save") == 0 && PlayerPrefs.GetFloat("posX15Save") == 0 && PlayerPrefs.GetFloat("posZ15Save") == 0)
            {
                transform.position = nullObj.transform.position;
            }
            else
            {
                transform.position = new Vector3(PlayerPrefs.GetFloat("posX15Save"), PlayerPrefs.GetFloat("posY15Save"), PlayerPrefs.GetFloat("posZ15Save"));
            }
        }
        if (num == 16)
        {
            if (PlayerPrefs.GetFloat("posY16Save") == 0 && PlayerPrefs.GetFloat("posX16Save") == 0 && PlayerPrefs.GetFloat("posZ16Save") == 0)
            {
                transform.position = nullObj.transform.position;
            }
            else
            {
                transform.position = new Vector3(PlayerPrefs.GetFloat("posX16Save"), PlayerPrefs.GetFloat("posY16Save"), PlayerPrefs.GetFloat("posZ16Save"));
            }
        }
        if (num == 17)
        {
            if (PlayerPrefs.GetFloat("posY17Save") == 0 && PlayerPrefs.GetFloat("posX17Save") == 0 && PlayerPrefs.GetFloat("posZ17Save") == 0)
            {
                transform.position = nullObj.transform.position;
            }
            else
            {
                transform.position = new Vector3(PlayerPrefs.GetFloat("posX17Save"), PlayerPrefs.GetFloat("posY17Save"), PlayerPrefs.GetFloat("posZ17Save"));
            }
        }
        if (num == 18)
        {
            if (PlayerPrefs.GetFloat("posY18Save") == 0 && PlayerPrefs.GetFloat("posX18Save") == 0 && PlayerPrefs.GetFloat("posZ18Save") == 0)
            {
                transform.position = nullObj.transform.position;
            }
            else
            {
                transform.position = new Vector3(PlayerPrefs.GetFloat("posX18Save"), PlayerPrefs.GetFloat("posY18Save"), PlayerPrefs.GetFloat("posZ18Save"));
            }
        }
        if (num == 19)
        {
            if (PlayerPrefs.GetFloat("posY19Save") == 0 && PlayerPrefs.GetFloat("posX19Save") == 0 && PlayerPrefs.GetFloat("posZ19Save") == 0)
            {
                transform.position = nullObj.transform.position;
            }
            else
            {
                transform.position = new Vector3(PlayerPrefs.GetFloat("posX19Save"), PlayerPrefs.GetFloat("posY19Save"), PlayerPrefs.GetFloat("posZ19Save"));
            }
        }
        if (num == 20)
        {
            if (PlayerPrefs.GetFloat("posY20Save") == 0 && PlayerPrefs.GetFloat("posX20Save") == 0 && PlayerPrefs.GetFloat("posZ20Save") == 0)
            {
                transform.position = nullObj.transform.position;
            }
            else
            {
                transform.position = new Vector3(PlayerPrefs.GetFloat("posX20Save"), PlayerPrefs.GetFloat("posY20Save"), PlayerPrefs.GetFloat("posZ20Save"));
            }
        }
        if (num == 21)
        {
            if (PlayerPrefs.GetFloat("posY21Save") == 0 && PlayerPrefs.GetFloat("posX21Save") == 0 && PlayerPrefs.GetFloat("posZ21Save") == 0)
            {
                transform.position = nullObj.transform.position;
            }
            else
            {
                transform.position = new Vector3(PlayerPrefs.GetFloat("posX21Save"), PlayerPrefs.GetFloat("posY21Save"), PlayerPrefs.GetFloat("posZ21Save"));
            }
        }
        if (num == 22)
        {
            if (PlayerPrefs.GetFloat("posY22Save") == 0 && PlayerPrefs.GetFloat("posX22Save") == 0 && PlayerPrefs.GetFloat("posZ22Save") == 0)
            {
                transform.position = nullObj.transform.position;
            }
            else
            {
                transform.position = new Vector3(PlayerPrefs.GetFloat("posX22Save"), PlayerPrefs.GetFloat("posY22Save"), PlayerPrefs.GetFloat("posZ22Save"));
            }
        }
        // This is the last handled slot in Load. For a num outside 0 to 23, Load changes only
        // isTime and leaves the object where it is.
        if (num == 23)
        {
            if (PlayerPrefs.GetFloat("posY23Save") == 0 && PlayerPrefs.GetFloat("posX23Save") == 0 && PlayerPrefs.GetFloat("posZ23Save") == 0)
            {
                transform.position = nullObj.transform.position;
            }
            else
            {
                transform.position = new Vector3(PlayerPrefs.GetFloat("posX23Save"), PlayerPrefs.GetFloat("posY23Save"), PlayerPrefs.GetFloat("posZ23Save"));
            }
        }
    }

    /// <summary>
    /// Unity calls Start once, before this object's first Update. It therefore reads "it" as last
    /// written by any instance's Update, possibly in an earlier scene load or an earlier run,
    /// before this instance's own Update can rewrite it.
    /// </summary>
    void Start()
    {
        // A missing "it" reads as 0, so when no flag has been stored the object keeps its scene
        // position.
        isTime = PlayerPrefs.GetInt("it");

        // Only a value of exactly 1 restores. isTime still takes whatever the key held, and Update
        // writes that value back under "it" until time passes 20.
        if (isTime == 1)
        {
            // Trace for num 0 with isTime 1: live keys holding (2, 1, 0) move the object to (2, 1,
            // 0). Live keys that are all 0 or absent move it to nullObj's position.
            if (num == 0)
            {
                // This is the same all-zero rule as in Load, applied to the live keys. An object
                // whose last recorded frame was at the exact origin comes back at nullObj's
                // position.
                if (PlayerPrefs.GetFloat("posY0") == 0 && PlayerPrefs.GetFloat("posX0") == 0 && PlayerPrefs.GetFloat("posZ0") == 0)
                {
                    transform.position = nullObj.transform.position;
                }
                else
                {
                    // The stored vector becomes the starting position before the first Update, and
                    // that Update immediately writes the same values back to the live keys.
                    transform.position = new Vector3(PlayerPrefs.GetFloat("posX0"), PlayerPrefs.GetFloat("posY0"), PlayerPrefs.GetFloat("posZ0"));
                }
            }
            if (num == 1)
            {
                if (PlayerPrefs.GetFloat("posY1") == 0 && PlayerPrefs.GetFloat("posX1") == 0 && PlayerPrefs.GetFloat("posZ1") == 0)
                {
                    transform.position = nullObj.transform.position;
                }
                else
                {
                    transform.position = new Vector3(PlayerPrefs.GetFloat("posX1"), PlayerPrefs.GetFloat("posY1"), PlayerPrefs.GetFloat("posZ1"));
                }
            }
            if (num == 2)
            {
                if (PlayerPrefs.GetFloat("posY2") == 0 && PlayerPrefs.GetFloat("posX2") == 0 && PlayerPrefs.GetFloat("posZ2") == 0)
                {
                    transform.position = nullObj.transform.position;
                }
                else
                {
                    transform.position = new Vector3(PlayerPrefs.GetFloat("posX2"), PlayerPrefs.GetFloat("posY2"), PlayerPrefs.GetFloat("posZ2"));
                }
            }
            if (num == 3)
            {
                if (PlayerPrefs.GetFloat("posY3") == 0 && PlayerPrefs.GetFloat("posX3") == 0 && PlayerPrefs.GetFloat("posZ3") == 0)
                {
                    transform.position = nullObj.transform.position;
                }
                else
                {
                    transform.position = new Vector3(PlayerPrefs.GetFloat("posX3"), PlayerPrefs.GetFloat("posY3"), PlayerPrefs.GetFloat("posZ3"));
                }
            }
            if (num == 4)
            {
                if (PlayerPrefs.GetFloat("posY4") == 0 && PlayerPrefs.GetFloat("posX4") == 0 && PlayerPrefs.GetFloat("posZ4") == 0)
                {
                    transform.position = nullObj.transform.position;
                }
                else
                {
                    transform.position = new Vector3(PlayerPrefs.GetFloat("posX4"), PlayerPrefs.GetFloat("posY4"), PlayerPrefs.GetFloat("posZ4"));
                }
            }
            if (num == 5)
            {
                if (PlayerPrefs.GetFloat("posY5") == 0 && PlayerPrefs.GetFloat("posX5") == 0 && PlayerPrefs.GetFloat("posZ5") == 0)
                {
                    transform.position = nullObj.transform.position;
                }
                else
                {
                    transform.position = new Vector3(PlayerPrefs.GetFloat("posX5"), PlayerPrefs.GetFloat("posY5"), PlayerPrefs.GetFloat("posZ5"));
                }
            }
            if (num == 6)
            {
                if (PlayerPrefs.GetFloat("posY6") == 0 && PlayerPrefs.GetFloat("posX6") == 0 && PlayerPrefs.GetFloat("posZ6") == 0)
                {
                    transform.position = nullObj.transform.position;
                }
                else
                {
                    transform.position = new Vector3(PlayerPrefs.GetFloat("posX6"), PlayerPrefs.GetFloat("posY6"), PlayerPrefs.GetFloat("posZ6"));
                }
            }
            if (num == 7)
            {
                if (PlayerPrefs.GetFloat("posY7") == 0 && PlayerPrefs.GetFloat("posX7") == 0 && PlayerPrefs.GetFloat("posZ7") == 0)
                {
                    transform.position = nullObj.transform.position;
                }
                else
                {
                    transform.position = new Vector3(PlayerPrefs.GetFloat("posX7"), PlayerPrefs.GetFloat("posY7"), PlayerPrefs.GetFloat("posZ7"));
                }
            }
            if (num == 8)
            {
                if (PlayerPrefs.GetFloat("posY8") == 0 && PlayerPrefs.GetFloat("posX8") == 0 && PlayerPrefs.GetFloat("posZ8") == 0)
                {
                    transform.position = nullObj.transform.position;
                }
                else
                {
                    transform.position = new Vector3(PlayerPrefs.GetFloat("posX8"), PlayerPrefs.GetFloat("posY8"), PlayerPrefs.GetFloat("posZ8"));
                }
            }
            if (num == 9)
            {
                if (PlayerPrefs.GetFloat("posY9") == 0 && PlayerPrefs.GetFloat("posX9") == 0 && PlayerPrefs.GetFloat("posZ9") == 0)
                {
                    transform.position = nullObj.transform.position;
                }
                else
                {
                    transform.position = new Vector3(PlayerPrefs.GetFloat("posX9"), PlayerPrefs.GetFloat("posY9"), PlayerPrefs.GetFloat("posZ9"));
                }
            }
                // For num 10 the keys are posX10, posY10 and posZ10. They hold what the last
                // Update run for slot 10 wrote, which is its position in that frame.
                if (num == 10)
            {
                if (PlayerPrefs.GetFloat("posY10") == 0 && PlayerPrefs.GetFloat("posX10") == 0 && PlayerPrefs.GetFloat("posZ10") == 0)
                {
                    transform.position = nullObj.transform.position;
                }
                else
                {
                    transform.position = new Vector3(PlayerPrefs.GetFloat("posX10"), PlayerPrefs.GetFloat("posY10"), PlayerPrefs.GetFloat("posZ10"));
                }
            }
            if (num == 11)
            {
                if (PlayerPrefs.GetFloat("posY11") == 0 && PlayerPrefs.GetFloat("posX11") == 0 && PlayerPrefs.GetFloat("posZ11") == 0)
                {
                    transform.position = nullObj.transform.position;
                }
                else
                {
                    transform.position = new Vector3(PlayerPrefs.GetFloat("posX11"), PlayerPrefs.GetFloat("posY11"), PlayerPrefs.GetFloat("posZ11"));
                }
            }
            if (num == 12)
            {
                if (PlayerPrefs.GetFloat("posY12") == 0 && PlayerPrefs.GetFloat("posX12") == 0 && PlayerPrefs.GetFloat("posZ12") == 0)
                {
                    transform.position = nullObj.transform.position;
                }
                else
                {
                    transform.position = new Vector3(PlayerPrefs.GetFloat("posX12"), PlayerPrefs.GetFloat("posY12"), PlayerPrefs.GetFloat("posZ12"));
                }
            }
            if (num == 13)
            {
                if (PlayerPrefs.GetFloat("posY13") == 0 && PlayerPrefs.GetFloat("posX13") == 0 && PlayerPrefs.GetFloat("posZ13") == 0)
                {
                    transform.position = nullObj.transform.position;
                }
                else
                {
                    transform.position = new Vector3(PlayerPrefs.GetFloat("posX13"), PlayerPrefs.GetFloat("posY13"), PlayerPrefs.GetFloat("posZ13"));
                }
            }
            if (num == 14)
            {
                if (PlayerPrefs.GetFloat("posY14") == 0 && PlayerPrefs.GetFloat("posX14") == 0 && PlayerPrefs.GetFloat("posZ14") == 0)
                {
                    transform.position = nullObj.transform.position;
                }
                else
                {
                    transform.position = new Vector3(PlayerPrefs.GetFloat("posX14"), PlayerPrefs.GetFloat("posY14"), PlayerPrefs.GetFloat("posZ14"));
                }
            }
            // Restoring from the live keys happens only at startup. Later frames never read these
            // keys again; they only write them.
            if (num == 15)
            {
                if (PlayerPrefs.GetFloat("posY15") == 0 && PlayerPrefs.GetFloat("posX15") == 0 && PlayerPrefs.GetFloat("posZ15") == 0)
                {
                    transform.position = nullObj.transform.position;
                }
                else
                {
                    transform.position = new Vector3(PlayerPrefs.GetFloat("posX15"), PlayerPrefs.GetFloat("posY15"), PlayerPrefs.GetFloat("posZ15"));
                }
            }
            if (num == 16)
            {
                if (PlayerPrefs.GetFloat("posY16") == 0 && PlayerPrefs.GetFloat("posX16") == 0 && PlayerPrefs.GetFloat("posZ16") == 0)
                {
                    transform.position = nullObj.transform.position;
                }
                else
                {
                    transform.position = new Vector3(PlayerPrefs.GetFloat("posX16"), PlayerPrefs.GetFloat("posY16"), PlayerPrefs.GetFloat("posZ16"));
                }
            }
            if (num == 17)
            {
                if (PlayerPrefs.GetFloat("posY17") == 0 && PlayerPrefs.GetFloat("posX17") == 0 && PlayerPrefs.GetFloat("posZ17") == 0)
                {
                    transform.position = nullObj.transform.position;
                }
                else
                {
                    transform.position = new Vector3(PlayerPrefs.GetFloat("posX17"), PlayerPrefs.GetFloat("posY17"), PlayerPrefs.GetFloat("posZ17"));
                }
            }
            if (num == 18)
            {
                if (PlayerPrefs.GetFloat("posY18") == 0 && PlayerPrefs.GetFloat("posX18") == 0 && PlayerPrefs.GetFloat("posZ18") == 0)
                {
                    transform.position = nullObj.transform.position;
                }
                else
                {
                    transform.position = new Vector3(PlayerPrefs.GetFloat("posX18"), PlayerPrefs.GetFloat("posY18"), PlayerPrefs.GetFloat("posZ18"));
                }
            }
            if (num == 19)
            {
                if (PlayerPrefs.GetFloat("posY19") == 0 && PlayerPrefs.GetFloat("posX19") == 0 && PlayerPrefs.GetFloat("posZ19") == 0)
                {
                    transform.position = nullObj.transform.position;
                }
                else
                {
                    transform.position = new Vector3(PlayerPrefs.GetFloat("posX19"), PlayerPrefs.GetFloat("posY19"), PlayerPrefs.GetFloat("posZ19"));
                }
            }
            if (num == 20)
            {
                if (PlayerPrefs.GetFloat("posY20") == 0 && PlayerPrefs.GetFloat("posX20") == 0 && PlayerPrefs.GetFloat("posZ20") == 0)
                {
                    transform.position = nullObj.transform.position;
                }
                else
                {
                    transform.position = new Vector3(PlayerPrefs.GetFloat("posX20"), PlayerPrefs.GetFloat("posY20"), PlayerPrefs.GetFloat("posZ20"));
                }
            }
            if (num == 21)
            {
                if (PlayerPrefs.GetFloat("posY21") == 0 && PlayerPrefs.GetFloat("posX21") == 0 && PlayerPrefs.GetFloat("posZ21") == 0)
                {
                    transform.position = nullObj.transform.position;
                }
                else
                {
                    transform.position = new Vector3(PlayerPrefs.GetFloat("posX21"), PlayerPrefs.GetFloat("posY21"), PlayerPrefs.GetFloat("posZ21"));
                }
            }
            if (num == 22)
            {
                if (PlayerPrefs.GetFloat("posY22") == 0 && PlayerPrefs.GetFloat("posX22") == 0 && PlayerPrefs.GetFloat("posZ22") == 0)
                {
                    transform.position = nullObj.transform.position;
                }
                else
                {
                    transform.position = new Vector3(PlayerPrefs.GetFloat("posX22"), PlayerPrefs.GetFloat("posY22"), PlayerPrefs.GetFloat("posZ22"));
                }
            }
            // num 23 is the last slot. With isTime 1 and num above 23, Start leaves the object at
            // its scene position, which matches Update recording nothing for it.
            if (num == 23)
            {
                // Live keys are rewritten every frame. The restored value is therefore the
                // position from the last frame this slot's Update ran, not a checkpoint chosen by
                // a call to Save.
                if (PlayerPrefs.GetFloat("posY23") == 0 && PlayerPrefs.GetFloat("posX23") == 0 && PlayerPrefs.GetFloat("posZ23") == 0)
                {
                    transform.position = nullObj.transform.position;
                }
                else
                {
                    transform.position = new Vector3(PlayerPrefs.GetFloat("posX23"), PlayerPrefs.GetFloat("posY23"), PlayerPrefs.GetFloat("posZ23"));
                }
            }
        }
    }
}
