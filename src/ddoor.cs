/*
 * Holds references to two Door components as one pair.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ddoor : MonoBehaviour
{
    public Door door1;
    public Door door2;
}
