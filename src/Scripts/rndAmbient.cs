/*
 * Plays a random ambient clip at intervals while isAct is set. Update counts frames, and every
 * 800th frame it plays the clip numbered by rnd and picks rnd again. The first choice is made in
 * Start, so each clip is chosen one interval ahead.
 */
using UnityEngine;

public class rndAmbient : MonoBehaviour
{
    public bool isAct;
    public int time;
    public int rnd;
    public AudioClip AmbientClip1;
    public AudioClip AmbientClip2;
    public AudioClip AmbientClip3;
    public AudioClip AmbientClip4;
    public AudioClip AmbientClip5;
    public AudioClip AmbientClip6;
    AudioSource audio;


    void Start()
    {
        rnd = Random.Range(1, 7);
    }


    // Update is called once per frame
    void Update()
    {
        // While isAct is false the counter keeps its value, so the wait resumes where it stopped.
        if (isAct)
        {
            time++;
            // 800 frames is about 13 s at 60 fps, and the interval changes with frame rate.
            if (time >= 800)
            {
                if (rnd == 1)
                {
                    audio = GetComponent<AudioSource>();
                    audio.PlayOneShot(AmbientClip1, 0.7F);

                }

                if (rnd == 2)
                {
                    audio = GetComponent<AudioSource>();
                    audio.PlayOneShot(AmbientClip2, 0.7F);
                }

                if (rnd == 3)
                {
                    audio = GetComponent<AudioSource>();
                    audio.PlayOneShot(AmbientClip3, 0.7F);
                }

                if (rnd == 4)
                {
                    audio = GetComponent<AudioSource>();
                    audio.PlayOneShot(AmbientClip4, 0.7F);
                }

                if (rnd == 5)
                {
                    audio = GetComponent<AudioSource>();
                    audio.PlayOneShot(AmbientClip5, 0.7F);
                }

                if (rnd == 6)
                {
                    audio = GetComponent<AudioSource>();
                    audio.PlayOneShot(AmbientClip6, 0.7F);
                }
                // Gives 1 to 6, one value for each clip. The counter resets only after a clip
                // plays.
                rnd = Random.Range(1, 7);
                time = 0;
            }
        }
    }
}
