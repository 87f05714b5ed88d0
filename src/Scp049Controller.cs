/*
 * Holds one public bool, isAct, and no methods.
 */
using UnityEngine;

public class Scp049Controller : MonoBehaviour
{
    public bool isAct;
}
