/*
 * Holds one public float, stam, with no behaviour of its own.
 */
using UnityEngine;

public class RunStamina : MonoBehaviour
{
    public float stam;
}
