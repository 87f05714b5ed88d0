/*
 * Mirrors isAct onto nightL and nightR every frame, showing both while it is true and hiding both
 * otherwise.
 */
using UnityEngine;

public class NightVision : MonoBehaviour
{
    public bool isAct;
    public GameObject nightL;
    public GameObject nightR;

    void Update()
    {
        if(isAct)
        {
            nightL.SetActive(true);
            nightR.SetActive(true);
        }
        else
        {
            nightL.SetActive(false);
            nightR.SetActive(false);
        }
    }
}
