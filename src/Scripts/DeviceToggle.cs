/*
 * Turns the Scp079Controller's rdc flag on and off, shows a localized confirmation for a while,
 * and keeps the state in PlayerPrefs. rdcact encodes rdc as 0 for on and 1 for off. Update
 * recomputes rdcact from rdc and writes it under "rdcact" every frame, and Start reads that key
 * back. Save and Load use a separate "rdcactSave" key. Update also sets the on/off indicators
 * through isAct.
 */
using UnityEngine;
using UnityEngine.UI;

public class DeviceToggle : MonoBehaviour
{
    public LanguageSettings lang;
    public Scp079Controller SecurityComputer;
    public bool isAct;
    public int rdcact;
    public bool isToggled;
    public int time;
    public Text mind;
    public GameObject OnIndicator;
    public GameObject off;
    public GameObject txt;


    /// <summary>
    /// The message is picked from the state before the flip, so rdc false means the device is about
    /// to turn on. lng values outside 0 to 7 keep the previous text.
    /// </summary>
    public void toggle()
    {
        if (!SecurityComputer.rdc)
        {
            rdcact = 0;

            if (lang.lng == 0)
            {
                mind.text = "Turned on";
            }
            else if (lang.lng == 1)
            {
                mind.text = "Включено";
            }
            else if (lang.lng == 2)
            {
                mind.text = "Włączone";
            }
            else if (lang.lng == 3)
            {
                mind.text = "Habilitado";
            }
            else if (lang.lng == 4)
            {
                mind.text = "Habilitado";
            }
            else if (lang.lng == 5)
            {
                mind.text = "dahil";
            }
            else if (lang.lng == 6)
            {
                mind.text = "已开启";
            }
            else if (lang.lng == 7)
            {
                mind.text = "Activé";
            }

        }
        else
        {
            rdcact = 1;

            if (lang.lng == 0)
            {
                mind.text = "Turned off";
            }
            else if (lang.lng == 1)
            {
                mind.text = "Выключено";
            }
            else if (lang.lng == 2)
            {
                mind.text = "Wyłączone";
            }
            else if (lang.lng == 3)
            {
                mind.text = "Deshabilitado";
            }
            else if (lang.lng == 4)
            {
                mind.text = "Desativado";
            }
            else if (lang.lng == 5)
            {
                mind.text = "kapalı";
            }
            else if (lang.lng == 6)
            {
                mind.text = "已关闭";
            }
            else if (lang.lng == 7)
            {
                mind.text = "Désactivé";
            }
        }
        // Shows the message and starts the countdown in Update. rdc is flipped only after the text
        // was chosen from its old value.
        txt.SetActive(true);
        SecurityComputer.rdc = !SecurityComputer.rdc;
        isToggled = true;
    }

    private void Start()
    {
        rdcact = PlayerPrefs.GetInt("rdcact");
        // A missing key reads as 0, so on a first run rdc starts true. Stored values other than 0
        // or 1 leave rdc as the scene set it.
        if (PlayerPrefs.GetInt("rdcact") == 0)
        {
            SecurityComputer.rdc = true;
        }
        else if (PlayerPrefs.GetInt("rdcact") == 1)
        {
            SecurityComputer.rdc = false;
        }
    }

    public void Save()
    {
        PlayerPrefs.SetInt("rdcactSave", rdcact);
    }

    /// <summary>
    /// Restores rdc with the same encoding (0 means on) and sets isAct and rdcact at once rather
    /// than waiting for Update.
    /// </summary>
    public void Load()
    {
        rdcact = PlayerPrefs.GetInt("rdcactSave");
        SecurityComputer.rdc = rdcact == 0;
        if (SecurityComputer.rdc)
        {
            isAct = true;
            rdcact = 0;
        }
        else
        {
            isAct = false;
            rdcact = 1;
        }
    }


    // Update is called once per frame
    void Update()
    {
        // Persisted every frame so the state carries over to the next Start.
        PlayerPrefs.SetInt("rdcact", rdcact);
        if (isToggled)
        {
            time++;
            // Hides the message after 50 Update calls, so how long it stays depends on frame rate:
            // about 0.8 s at 60 fps.
            if (time >= 50)
            {
                time = 0;
                txt.SetActive(false);
                isToggled = false;
            }
        }

        // Keeps rdcact and isAct in step with rdc even when rdc is changed elsewhere.
        if (SecurityComputer.rdc)
        {
            rdcact = 0;
        }
        else
        {
            rdcact = 1;
        }

        if (SecurityComputer.rdc)
        {
            isAct = true;
        }
        else
        {
            isAct = false;
        }

        if (isAct)
        {
            OnIndicator.SetActive(true);
            off.SetActive(false);
        }
        else
        {
            OnIndicator.SetActive(false);
            off.SetActive(true);
        }
    }
}
