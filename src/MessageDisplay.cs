/*
 * Shows the mind text object for 80 fixed steps after texted is called, then hides it.
 */
using UnityEngine;
using UnityEngine.UI;

public class MessageDisplay : MonoBehaviour
{
    public GameObject mindTxt;
    public Text mindText;
    public int time;

    public bool isAct;

    public string MindMessage;

    /// <summary>
    /// A call made while the text is shown does not restart the count.
    /// </summary>
    public void texted()
    {
        isAct = true;
    }

    void FixedUpdate()
    {
        if (isAct)
        {
            mindTxt.SetActive(true);
            time++;
            // At Unity's default 0.02 s fixed step, 80 steps last 1.6 s.
            if (time >= 80)
            {
                time = 0;
                isAct = false;
                mindTxt.SetActive(false);
            }
        } else
        {
            mindTxt.SetActive(false);
        }
    }

}
