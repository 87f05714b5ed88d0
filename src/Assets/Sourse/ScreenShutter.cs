/*
 * Animates a shutter through the isCl Animator parameter: Close sets it, and Open clears it and
 * restarts Roll.
 */
using UnityEngine;

public class ScreenShutter : MonoBehaviour
{
    public void Open()
    {
        GetComponent<Animator>().SetBool("isCl", false);
        // Layer -1 lets the Animator find the Roll state by name, and a normalized time of 0
        // restarts it from the beginning.
        GetComponent<Animator>().Play("Roll", -1, 0f);
    }
    public void Close()
    {
        GetComponent<Animator>().SetBool("isCl", true);
    }
    public void PlayRollAnimation()
    {
        GetComponent<Animator>().Play("Roll", -1, 0f);
    }
}
