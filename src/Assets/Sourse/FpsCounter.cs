/*
 * Shows a smoothed frame rate, rounded up, in a UI text every frame.
 */
using UnityEngine;
using UnityEngine.UI;


public class FpsCounter : MonoBehaviour
{
    public Text fpsText;
    public float deltaTime  = 0.0f; 
		


    void Update()
    {
        // Exponential average: each frame moves deltaTime 10% toward the latest frame time. At a
        // steady 0.02 s it settles near 0.02, displayed as 50.
        deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
        var fps    = 1 / deltaTime;
        fpsText.text = Mathf.Ceil (fps).ToString ();
    }
}
