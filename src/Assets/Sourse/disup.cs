/*
 * Shows two button objects only while a collider tagged ply is inside this object's 2D trigger.
 * The trigger callbacks set isEntered, and Update applies it to both objects every frame.
 */
using UnityEngine;

public class disup : MonoBehaviour
{
    public GameObject butt;
    public GameObject butt1;
    public bool isEntered;
    void OnTriggerEnter2D(Collider2D target)
    {
        if (target.tag == "ply")
        {
            isEntered = true;
        }
    }

    void OnTriggerExit2D(Collider2D target)
    {
        if (target.tag == "ply")
        {
            isEntered = false;
        }
    }

    void Update()
    {
        if (isEntered == true)
        {
            butt.SetActive(true);
            butt1.SetActive(true);
        }
        else
        {
            butt.SetActive(false);
            butt1.SetActive(false);
        }
    }
}
