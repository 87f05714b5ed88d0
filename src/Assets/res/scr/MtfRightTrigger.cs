/*
 * Drives one door soldier while MtfController.isAct is set, reacting to how far plyl is from it.
 * Within 3.2 units the soldier walks to DoorPointA; once there it closes the door, jumps to
 * DoorPointB and sets num to 2. Between 3.2 and 4.5 units it shows a localized warning and plays a
 * clip; farther away it damages the player. MtfRoomTrigger reads this num to gate its own soldier,
 * so both stop warning and damaging once num exceeds 1.
 */
using UnityEngine;
using UnityEngine.UI;
public class MtfRightTrigger : MonoBehaviour {
	public MtfController MtfController;
	public float dis;
	public float disl;
	public float disr;
	public Transform Player;
	public Transform plyl;
	public Transform plyr;
	public bool isTxt;
	public Text mind;
	public int time;
	public bool isSound;
	public LanguageSettings lang;
	public PlayerState PlayerState;
	public Transform pos;
	public Transform posl;
	public Transform MtfObject;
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
	// Update is called once per frame
	void Update () {
        // The prompt timer counts Updates, not seconds: the text clears 80 frames after isTxt is
        // set, and is wiped every frame while isTxt is false. The warning branch runs after this
        // and sets isTxt again, so the prompt stays up as long as the player remains in that band.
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
        else
        {
            mind.text = string.Empty;
        }
	if(MtfController.isAct){
		disl = Vector3.Distance(plyl.position, transform.position);
			disr = Vector3.Distance(plyr.position, transform.position);
		// Once the door sequence has set num to 2, the soldier is held in the closed pose every
		// frame, and the num tests below skip all other actions.
		if(num > 1)
            {
                GetComponent<Animator>().SetBool("isCl",true);
            }
		// Coming within 3.2 units re-arms isSound, so the warning clip plays again on the next
		// visit to the warning band. The walk only runs while num is exactly 1.
		if (disl <= 3.2)
            {
			isSound =true;
			if (num == 1)
			{
				speed = 1;
				dis = Vector3.Distance(DoorPointA.position, transform.position);
				// The soldier moves at 1 unit per second along the direction to DoorPointA;
				// Translate applies it in local space by default. Within 1 unit the soldier stops
				// and runs the one-time door sequence instead.
				if (dis > 1)
				{
				GetComponent<Animator>().SetBool("isCl",false);
				var direction = (DoorPointA.position - transform.position).normalized;
				transform.Translate(direction*speed*Time.deltaTime);
				}
				else{
					// Closing the door and setting num to 2 in the same frame ends the sequence.
					// From then on num > 1, so this walk, the warning and the damage do not run
					// again unless num is reset.
					door.GetComponent<Animator>().SetBool("isopen",false);
					door.togg = false;
					transform.position = DoorPointB.position;
                    dis = Vector3.Distance(DoorStart.position, transform.position);
                    num = 2;
                    audio = GetComponent<AudioSource>();
                    audio.PlayOneShot(impact, 0.7F);
                }
			}
		}
            else if (disl > 3.2 && disl < 4.5)
            {
                if (num <= 1)
                {
		GetComponent<Animator>().SetBool("isCl",true);
            isTxt = true;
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
            else if(lang.lng == 4)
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
                // This script sets isSound only in the near branch, so a player who starts in this
                // band hears no warning until they have been within 3.2 units.
                if (isSound)
            {
				audio = GetComponent<AudioSource>();  
            	audio.PlayOneShot(impact2, 0.7F);
            	isSound = false;
			}
                }
		}
            else
            {
                // Far branch, for example disl = 5.0 with num ≤ 1. Every frame the player stays
                // here, the code plays impact3, takes 110 hp, shows the pain effect and sets dtyp
                // to 0.
                if (num <= 1)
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
