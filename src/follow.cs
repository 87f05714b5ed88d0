/*
 * Holds public flags isAct and isat and an int std only.
 */
using UnityEngine;

public class follow : MonoBehaviour
{
    public bool isAct;
    public bool isat;
    public int std;
}
