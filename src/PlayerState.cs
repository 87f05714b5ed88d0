/*
 * Holds player flags and reads saved dtyp from PlayerPrefs in Awake.
 */
using UnityEngine;

public class PlayerState : MonoBehaviour
{
    public int dtyp;
    public int jailed;
    public bool isAct;
    public bool isGlow;
    public bool isDoors;

    void Awake()
    {
        dtyp = PlayerPrefs.GetInt("dtyp");
    }
}
