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
}
