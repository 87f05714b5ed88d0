/*
 * Restores isPd from key "pd" in Start, saves it every Update, and sets DeathState.isAct once hp
 * is zero or below.
 */
using UnityEngine;

public class stats : MonoBehaviour
{
    public float hp = 100;
    public float rp = 100;
    public int isPd;
    public ResetHandler DeathState;

    void Start()
    {
        isPd = PlayerPrefs.GetInt("pd");
    }

    void Update()
    {
        PlayerPrefs.SetInt("pd", isPd);
        if (hp <= 0)
        {
            DeathState.isAct = true;
        }
    }
}
