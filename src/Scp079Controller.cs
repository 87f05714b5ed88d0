/*
 * Holds a public bool rdc and int typ, nothing else.
 */
using UnityEngine;

public class Scp079Controller : MonoBehaviour
{
    public bool rdc;
    public int typ;
}
