/*
 * Tracks the final phase of a run and triggers the end screen. While isEnd is set, EndType 0 or 1
 * measures the player's distance to endoor, and EndType 2 runs an alarm countdown that needs item
 * id 6 in slot 3. Both paths set end.isAct and end.EndingType. isEnd, EndType and the alarm count
 * are saved to PlayerPrefs, so the phase survives a reload.
 */
using UnityEngine;

public class ending : MonoBehaviour
{
    public Transform PlayerTransform;
    public Transform endoor;
    public float plydis;
    public InventoryState lib;
    public bool RdcActive;
    
    public bool isEnd;
    public int isEndInt;

    public int EndType;

    public bool startEnd;
    public mtfanim mtfanim;
    public AudioClip shoot;
    public AudioClip term;
    public AudioClip FoundSound;
    public AudioClip explotion;
    AudioSource audio;

    public GameObject alarm;
    public int alarmTime;

    public EndScreenController end;
    /// <summary>
    /// Restores the saved phase; isEnd becomes true only when endInt was stored as 1.
    /// </summary>
    void Start()
    {
        alarmTime = PlayerPrefs.GetInt("alarm");
        isEndInt = PlayerPrefs.GetInt("endInt");
        EndType = PlayerPrefs.GetInt("endTyp");
        if (PlayerPrefs.GetInt("endInt") == 1)
        {
            isEnd = true;
        }
        else
        {
            isEnd = false;
        }
    }

    void FixedUpdate()
    {
        if (isEnd == true)
        {
            isEndInt = 1;
            PlayerPrefs.SetInt("endInt", isEndInt);
            PlayerPrefs.SetInt("endTyp", EndType);
            if (EndType == 0 || EndType == 1)
            {
                // plydis is only measured here. The check at the end of FixedUpdate fires once the
                // distance falls within (0, 5].
                plydis = Vector3.Distance(PlayerTransform.position, endoor.position);
            }
            else if (EndType == 2)
            {
                // Without item id 6 in slot 3 the alarm is hidden and the count pauses at its
                // saved value.
                if (lib.item3 == 6)
                {
                    alarm.SetActive(true);
                    alarmTime += 1;
                    // The count is in physics steps. 2200 steps at a 0.02 s fixed step is 44
                    // seconds, after which the explosion ending fires with EndingType 2.
                    if (alarmTime >= 2200)
                    {
                        alarmTime = 0;
                        alarm.SetActive(false);
                        audio = GetComponent<AudioSource>();
                        audio.PlayOneShot(explotion, 0.8f);
                        end.isAct = true;
                        end.EndingType = EndType;
                        isEnd = false;
                        mtfanim.StopRunning();
                        plydis = 0;
                        isEndInt = 0;
                        PlayerPrefs.SetInt("endInt", isEndInt);
                    }

                    // Saved every step, so a reload resumes the countdown where it stopped.
                    PlayerPrefs.SetInt("alarm", alarmTime);
                }
                else
                {
                    alarm.SetActive(false);
                }
            }
        }
        else
        {
            alarm.SetActive(false);
            isEndInt = 0;
            PlayerPrefs.SetInt("endInt", isEndInt);
        }

        // Zero is excluded because plydis starts at 0 and is set back to 0 after firing, so each
        // approach triggers the end screen only once. EndingType 0 plays the shoot and term clips,
        // and any other type plays FoundSound.
        if (plydis <= 5 && plydis > 0)
        {
            plydis = 0;
            isEnd = false;
            mtfanim.StopRunning();
            end.isAct = true;
            end.EndingType = EndType;
            audio = GetComponent<AudioSource>();
            if (end.EndingType == 0)
            {
                audio.PlayOneShot(shoot, 0.7f);
                audio.PlayOneShot(term, 0.7f);
            }
            else
            {
                audio.PlayOneShot(FoundSound, 0.7f);
            }
            
        }
    }
}
