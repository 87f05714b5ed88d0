// Stand-in for the camera's glitch image effect, a renderer effect that cannot run here: a plain script that EffScreen switches on and off.
using UnityEngine;

public class Glitch : MonoBehaviour
{
}
