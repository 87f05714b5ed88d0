/*
 * Drives the attached Animator's isGo bool and restarts its Roll state from time 0.
 */
using UnityEngine;

public class mtfanim : MonoBehaviour
{
    public void StopRunning()
    {
        GetComponent<Animator>().SetBool("isGo", false);
        // Layer -1 plays the first state named Roll on any layer.
        GetComponent<Animator>().Play("Roll", -1, 0f);
    }

    public void StartRunning()
    {
        GetComponent<Animator>().SetBool("isGo", true);
    }

    public void PlayRollAnimation()
    {
        GetComponent<Animator>().Play("Roll", -1, 0f);
    }
}
