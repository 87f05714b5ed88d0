/*
 * Holds one public int, num, with no behaviour of its own.
 */
using UnityEngine;

public class Yplace : MonoBehaviour
{
    public int num;
}
