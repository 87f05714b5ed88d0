/*
 * Holds one public bool, isAct, and no methods.
 */
using UnityEngine;

public class Scp966Controller : MonoBehaviour
{
    public bool isAct;
}
