/*
 * Each frame snaps this object onto droppos, found by name every time.
 */
using UnityEngine;

public class lootpos : MonoBehaviour
{
    void Update()
    {
        transform.position = GameObject.Find("droppos").transform.position;
    }
}
