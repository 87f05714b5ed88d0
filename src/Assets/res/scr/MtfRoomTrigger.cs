/*
 * Second soldier, working like MtfRightTrigger but measuring against plyr. While
 * MtfController.isAct is set and the player is within 3.2 units, the soldier walks toward
 * DoorTarget and stops 1 unit short of it. Between 3.2 and 4.5 units it shows a localized warning
 * and plays a clip once; farther away it damages the player. Warnings and damage are gated on
 * MtfRight.num rather than a counter of this class, so this soldier stands down once the right
 * soldier's door sequence sets num to 2.
 */
using UnityEngine;
using UnityEngine.UI;
public class MtfRoomTrigger : MonoBehaviour
{
    public MtfController MtfController;
    public float Distance;
    public float disl;
    public float disr;
    public MtfRightTrigger MtfRight;
    public PlayerState PlayerState;
    public LanguageSettings lang;
    public bool isSound; 
    public Transform Player;
    public Transform plyl;
    public Transform plyr;
    public Transform pos;
    public Transform posr;
    public Transform MtfObject;
    public bool isTxt;
    public Text mind;
    public int time;
    public stats stats;
    public EffScreen ScreenEffects;
    public Transform DoorPointA;
    public Transform DoorPointB;
    public Transform DoorStart;
    public Transform DoorTarget;
    public int speed;
    public int num;
    public AudioClip impact;

    public AudioClip impact2;
    public AudioClip impact3;
    private AudioSource audio;
    public Door door;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Same frame-counted prompt timer as the right soldier: the text clears after 80 Updates,
        // or every frame while isTxt is false.
        if (isTxt)
        {
            time++;
            if (time >= 80)
            {
                time = 0;
                mind.text = string.Empty;
                isTxt = false;
            }
        }
        else{
            mind.text = string.Empty;
		}
        if (MtfController.isAct)
        {
            // Distance is how far the soldier still has to walk to reach DoorTarget.
            Distance = Vector3.Distance(DoorTarget.position, transform.position);
            disl = Vector3.Distance(plyl.position, transform.position);
            disr = Vector3.Distance(plyr.position, transform.position);
            // Holds the closed pose for good once the right soldier has finished its door
            // sequence.
            if(MtfRight.num > 1)
            {
                GetComponent<Animator>().SetBool("isCl",true);
            }
            // Coming within 3.2 units re-arms isSound for the warning branch.
            if (disr <= 3.2)
            {
                isSound = true;
                // Walks in local space at 1 unit per second until within 1 unit of DoorTarget,
                // then simply stops. Unlike the right soldier, it closes no door, teleports
                // nowhere and changes no counter.
                if (Distance > 1)
                {
                    GetComponent<Animator>().SetBool("isCl", false);
                    speed = 1;
                    var direction = (DoorTarget.position - transform.position).normalized;
                    transform.Translate(direction * speed * Time.deltaTime);
                }
            }
            else if(disr > 3.2 && disr < 4.5)
            {
                if (MtfRight.num <= 1)
                {
                    GetComponent<Animator>().SetBool("isCl",true);
                    isTxt = true;
                    // lang.lng selects one of eight prompt strings for values 0 to 7; other values
                    // leave mind.text unchanged.
                    if (lang.lng == 0)
                    {
                        mind.text = "Move!";
                    }
                    else if (lang.lng == 1)
                    {
                        mind.text = "Двигайся!";
                    }
                    else if (lang.lng == 2)
                    {
                        mind.text = "Przenieś!";
                    }
                    else if (lang.lng == 3)
                    {
                        mind.text = "Muévete";
                    }
                    else if (lang.lng == 4)
                    {
                        mind.text = "Mova-se!";
                    }
                    else if (lang.lng == 5)
                    {
                        mind.text = "Taşı!";
                    }
                    else if (lang.lng == 6)
                    {
                        mind.text = "移动！";
                    }
                    else if (lang.lng == 7)
                    {
                        mind.text = "Bouge!";
                    }
                    // isSound is cleared before the clip plays, so the warning sounds once per
                    // visit to the near band rather than every frame.
                    if (isSound)
                    {
                        audio = GetComponent<AudioSource>();
                        isSound = false;
                        audio.PlayOneShot(impact2, 0.7F);
                    }
                }
            }
            else{
                // Far branch, for disr of 4.5 or more. Every frame here costs 110 hp, with sound
                // and the pain effect, until MtfRight.num exceeds 1.
                if (MtfRight.num <= 1)
                {
                    GetComponent<Animator>().SetBool("isCl",true);
                    audio = GetComponent<AudioSource>();
                    audio.PlayOneShot(impact3, 0.7F);
                    stats.hp -= 110;
                    ScreenEffects.isPain();
                    PlayerState.dtyp = 0;
                }
			}
		}
    }
}
