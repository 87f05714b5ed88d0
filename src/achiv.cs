/*
 * Loads each progress entry from key "ach" plus its index in Start and writes all back every
 * Update; setValues copies them into matching Text labels, so progress must be at least as long as
 * values.
 */
using UnityEngine;
using UnityEngine.UI;

public class achiv : MonoBehaviour
{
    public int[] progress;
    public Text[] values;

    public void setValues()
    {
        for (int i = 0; i < values.Length; i++)
        {
            values[i].text = "" + progress[i];
        }
    }

    void Start()
    {
        for (int i = 0; i < progress.Length; i++)
        {
            progress[i] = PlayerPrefs.GetInt("ach" + i);
        }
    }

    void Update()
    {
        for (int i = 0; i < progress.Length; i++)
        {
            PlayerPrefs.SetInt("ach" + i, progress[i]);
        }
    }
}
