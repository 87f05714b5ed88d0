/*
 * Ends the run with EndingType 3 when the player clicks this object while standing in its trigger.
 * Entering the trigger shows the sprite and enables the click; leaving hides the sprite and
 * disables the click.
 */
using UnityEngine;

public class endbfinal : MonoBehaviour
{
    public SpriteRenderer sprite;
    public bool isSprite;
    public ending ending;
    public AudioClip helic;
    AudioSource audio;

    private void OnMouseDown()
    {
        // The click plays the helic clip, stops and hides the alarm in ending, clears ending's
        // isEnd and plydis, stops mtfanim and opens the end screen. EndingType 3 is the escape
        // that avoids the explosion.
        if (isSprite == true)
        {
            audio = GetComponent<AudioSource>();
            audio.PlayOneShot(helic, 1);
            ending.alarmTime = 0;
            ending.alarm.SetActive(false);
            ending.end.isAct = true;
            ending.isEnd = false;
            ending.mtfanim.StopRunning();
            ending.plydis = 0;
            ending.end.EndingType = 3;
        }
    }

    void OnTriggerEnter2D(Collider2D target)
    {
        if (target.tag == "ply")
        {
            isSprite = true;
            sprite.enabled = true;
        }
    }

    void OnTriggerExit2D(Collider2D target)
    {
        if (target.tag == "ply")
        {
            isSprite = false;
            sprite.enabled = false;
        }
    }
}
