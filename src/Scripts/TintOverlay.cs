/*
 * Tints the attached sprite each frame from stats.rp: a brown overlay for rp 1 to 100, and a fixed
 * faint green above 100.
 */
using UnityEngine;

public class TintOverlay : MonoBehaviour
{
    public stats stats;
    public float TintStrength;
    void Update()
    {
        // For rp 50 this gives 0.8, so alpha is 0.2. With rp 0 or less the colour is left
        // unchanged.
        TintStrength = stats.rp / 100f + 0.3f;
        if (stats.rp > 0 && stats.rp <= 100)
        {
            GetComponent<SpriteRenderer>().color = new Color(0.15f, 0.1f, 0.05f, 1 - TintStrength);
        }
        else if (stats.rp > 100)
        {
            GetComponent<SpriteRenderer>().color = new Color(0.2f, 0.36f, 0.13f, 0.1f);
        }
    }
}
