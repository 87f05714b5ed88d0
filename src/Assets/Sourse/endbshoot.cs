/*
 * Damages the player at a fixed frame interval while they stand in this trigger, and ends the run
 * with EndingType 0 once health is low. With item id 5 in slot 3 the counter does not run at all,
 * and id 4 lowers the damage.
 */
using UnityEngine;

public class endbshoot : MonoBehaviour
{
    public bool togg;
    /// <summary>
    /// Frame counter. At 15 it fires a hit and restarts at 0, so the hit rate depends on the frame
    /// rate.
    /// </summary>
    public int time;
    
    public InventoryState lib;
    public stats stats;
    public EffScreen Effects;
    public EndScreenController end;
    public ending ending;
    public AudioClip impact;
    AudioSource audio;

    void OnTriggerEnter2D(Collider2D target)
    {
        if (target.tag == "ply")
        {
            togg = true;
        }
    }

    void OnTriggerExit2D(Collider2D target)
    {
        if (target.tag == "ply")
        {
            togg = false;
        }
    }

    void Update()
    {
        if (togg == true && lib.item3 != 5)
        {
            time += 1;
            if (time >= 15)
            {
                audio = GetComponent<AudioSource>();
                audio.PlayOneShot(impact, 0.7f);
                // A hit below 6 health ends the run instead of dealing damage. From 100 at 9 per
                // hit, 1 is left after 11 hits and the 12th ends it; with item 4 at 5 per hit, 5
                // is left after 19 hits and the 20th ends it.
                if (stats.hp < 6)
                {
                    ending.alarmTime = 0;
                    ending.alarm.SetActive(false);
                    ending.end.isAct = true;
                    ending.isEnd = false;
                    ending.mtfanim.StopRunning();
                    ending.plydis = 0;
                    ending.end.EndingType = 0;
                    time = 0;
                }
                else if (lib.item3 == 4)
                {
                    Effects.isPain();
                    Effects.isGlitch();
                    stats.hp -= 5;
                }
                else
                {
                    Effects.isPain();
                    Effects.isGlitch();
                    stats.hp -= 9;
                }

                time = 0;
            }
        }
    }
}
