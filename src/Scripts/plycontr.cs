/*
 * Plays footstep sounds at a fixed pace while either movement flag is set. FixedUpdate counts
 * physics steps. Every 20th step it plays the clip numbered by rnd, then picks rnd again for the
 * next step.
 */
using UnityEngine;

public class plycontr : MonoBehaviour
{
    public bool IsMovingPrimary;
    public bool IsMovingSecondary;
    public bool IsGoing;
    public bool col;
    public int Speed;
    public bool IsEscapingA;
    public bool IsEscapingB;
    public float lastTime;
    public GameObject PointRight;
    public GameObject PointLeft;
    public bool IsActiveA;
    public bool IsActiveB;
    public bool isRun;
    public int time;
    public int rnd;
    public AudioClip Footstep1;
    public AudioClip Footstep2;
    public AudioClip Footstep3;
    public AudioClip Footstep4;
    public AudioClip Footstep5;
    private AudioSource audioSource;

    // Use this for initialization
    void Start()
    {
        rnd = Random.Range(1, 6);
        lastTime = transform.position.x;
    }

    void FixedUpdate()
    {
        // The counter is not reset when movement stops, so the first step after resuming can come
        // sooner.
        if (IsMovingPrimary || IsMovingSecondary)
        {
            time++;
            // 20 fixed steps is 0.4 s at Unity's default 0.02 s timestep.
            if (time >= 20)
            {
                time = 0;
                if (rnd == 1)
                {
                    GetComponent<AudioSource>().PlayOneShot(Footstep1, 0.7F);
                }
                if (rnd == 2)
                {
                    GetComponent<AudioSource>().PlayOneShot(Footstep2, 0.7F);
                }
                if (rnd == 3)
                {
                    GetComponent<AudioSource>().PlayOneShot(Footstep3, 0.7F);
                }
                if (rnd == 4)
                {
                    GetComponent<AudioSource>().PlayOneShot(Footstep4, 0.7F);
                }
                if (rnd == 5)
                {
                    GetComponent<AudioSource>().PlayOneShot(Footstep5, 0.7F);
                }
                // Random.Range(1, 6) gives 1 to 5, one value for each footstep clip.
                rnd = Random.Range(1, 6);
            }
        }
    }
}
