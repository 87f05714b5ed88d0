/*
 * Loads the scene named main as soon as this object starts.
 */
using UnityEngine;

public class SceneLoader : MonoBehaviour
{
    void Start()
    {
        Application.LoadLevel("main");
    }
}
