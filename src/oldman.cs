/*
 * Holds two public bools, an int and a float, nothing else.
 */
using UnityEngine;

public class oldman : MonoBehaviour
{
    public bool isAct;
    public bool isActive;
    public int toAt;
    public float ntfDis;
}
