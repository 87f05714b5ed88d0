/*
 * Handles a click on a door using rnd, a value from 1 to 3 rolled ahead of time and rolled again
 * after each use. Type 1 doors either kill the player or move the player and camera to one of two
 * spots found by name. Type 2 doors either kill or send the player to exPos and count toward an
 * achievement. stats.isPd is cleared on death and on leaving through a type 2 door.
 */
using UnityEngine;

public class pdDoor : MonoBehaviour
{
    public achiv achiv;
    public int rnd;
    public Transform exPos;
    public stats stats;
    public MessageDisplay mind;
    public Transform PlayerTransform;
    public GameObject CameraObject;
    public int DoorType;
    public AudioClip ExitSound;
    public AudioClip impact;
    public AudioClip AchievementSound;
    AudioSource audio;


    void OnMouseDown()
    {
        use();
    }

    public void use()
    {
        // rnd 1 kills; 2 and 3 move the player to pdPos2 with camera5, or to pdPos3 with camera6.
        // GameObject.Find runs on every use, so those objects must exist and be active.
        if (DoorType == 1)
        {
            if (rnd == 1)
            {
                stats.hp = 0;
                rnd = Random.Range(1, 4);
                stats.isPd = 0;
                audio = GetComponent<AudioSource>();
                audio.PlayOneShot(impact, 0.7F);
            }
            else if (rnd == 2)
            {
                PlayerTransform.position = GameObject.Find("pdPos2").transform.position;
                CameraObject.transform.position = GameObject.Find("camera5").transform.position;
                rnd = Random.Range(1, 4);
                audio = GetComponent<AudioSource>();
                audio.PlayOneShot(ExitSound, 0.7F);
            }
            else if (rnd == 3)
            {
                PlayerTransform.position = GameObject.Find("pdPos3").transform.position;
                CameraObject.transform.position = GameObject.Find("camera6").transform.position;
                rnd = Random.Range(1, 4);
                audio = GetComponent<AudioSource>();
                audio.PlayOneShot(ExitSound, 0.7F);
            }
        }

        // Two rolls of three (2 or 3) lead out and one kills. DoorType values other than 1 and 2
        // do nothing.
        if (DoorType == 2)
        {
            if (rnd == 1)
            {
                stats.hp = 0;
                rnd = Random.Range(1, 4);
                stats.isPd = 0;
                audio = GetComponent<AudioSource>();
                audio.PlayOneShot(impact, 0.7F);
            }
            else if (rnd >= 2)
            {
                PlayerTransform.position = exPos.position;
                CameraObject.transform.position = GameObject.Find("camera4").transform.position;
                rnd = Random.Range(1, 4);
                stats.isPd = 0;
                audio = GetComponent<AudioSource>();
                audio.PlayOneShot(impact, 0.7F);

                // progress[2] counts exits and stops at 3. The sound and message fire only on the
                // step from 1 to 2, so the second exit unlocks the achievement once.
                if (achiv.progress[2] < 3)
                {
                    achiv.progress[2]++;
                    if (achiv.progress[2] == 2)
                    {
                        audio = GetComponent<AudioSource>();
                        audio.PlayOneShot(AchievementSound, 0.7F);
                        // Raises the display flag. The language comes from the "lng" preference,
                        // and values outside 0 to 7 keep the old text.
                        mind.isAct = true;
                        if(PlayerPrefs.GetInt("lng") == 0)
                        {
                            mind.mindText.text = "Achieved achievement!";
                        }
                        else if (PlayerPrefs.GetInt("lng") == 1)
                        {
                            mind.mindText.text = "Получено достижение!";
                        }
                        else if (PlayerPrefs.GetInt("lng") == 2)
                        {
                            mind.mindText.text = "Osiągnięte osiągnięcie!";
                        }
                        else if (PlayerPrefs.GetInt("lng") == 3)
                        {
                            mind.mindText.text = "Logro logrado!";
                        }
                        else if (PlayerPrefs.GetInt("lng") == 4)
                        {
                            mind.mindText.text = "Conquista alcançada!";
                        }
                        else if (PlayerPrefs.GetInt("lng") == 5)
                        {
                            mind.mindText.text = "Başarı elde edildi!";
                        }
                        else if (PlayerPrefs.GetInt("lng") == 6)
                        {
                            mind.mindText.text = "取得了成就！";
                        }
                        else if (PlayerPrefs.GetInt("lng") == 7)
                        {
                            mind.mindText.text = "Réalisation atteinte!";
                        }
                    }
                }
            }

        }

    }


    void Start()
    {
        // Random.Range with int bounds excludes the maximum, giving 1, 2 or 3.
        rnd = Random.Range(1, 4);
    }
}
