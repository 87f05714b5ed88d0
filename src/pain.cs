/*
 * Tints this object's sprite from stats.hp every frame. Above 100, it shows a fixed tint and
 * drains hp.
 */
using UnityEngine;

public class pain : MonoBehaviour
{
    public stats stats;
    public int time;
    public float tintAlpha;

    
    void Update()
    {
        tintAlpha = stats.hp / 100 + 0.1f;
        if(stats.hp > 0 && stats.hp <= 100)
        {
        GetComponent<SpriteRenderer>().color = new Color(0.25f, 0.06f, 0.06f, 1f - tintAlpha);
        }
        else if(stats.hp > 100)
        {
            time++;
            if(time == 20)
            {
                time = 0;
                // One point every 20 frames, so the drain rate depends on the frame rate.
                stats.hp--;
            }
            GetComponent<SpriteRenderer>().color = new Color(0, 0.06f, 0.3f, 0.2f);
        }
    }
}
