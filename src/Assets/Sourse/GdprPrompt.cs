/*
 * Shows a consent prompt made of three objects at startup when the device's system language is in
 * a fixed list of European languages, and writes the detected language name into a text field.
 * ShowGdpr and closeGDPR switch the same three objects on or off together. Start is the only
 * caller of ShowGdpr in this class, and closeGDPR is not called from this class at all.
 */
using UnityEngine;
using UnityEngine.UI;

public class GdprPrompt : MonoBehaviour
{
    public GameObject back;
    public GameObject viniet;
    public GameObject main;

    /// <summary>
    /// Receives the name of Application.systemLanguage in Start, so the language that decided
    /// whether the prompt appears is visible on screen.
    /// </summary>
    public Text lang;

    public void ShowGdpr()
    {
        back.SetActive(true);
        viniet.SetActive(true);
        main.SetActive(true);
    }

    public void closeGDPR()
    {
        back.SetActive(false);
        viniet.SetActive(false);
        main.SetActive(false);
    }

    void Start()
    {
        // Concatenating with an empty string turns the SystemLanguage enum value into its name,
        // for example English.
        lang.text = string.Empty + Application.systemLanguage;
        // Eighteen languages open the prompt. Any other language, including Unknown, leaves the
        // three objects in whatever state the scene gives them.
        if (Application.systemLanguage == SystemLanguage.English)
        {
            ShowGdpr();
        }
        else if (Application.systemLanguage == SystemLanguage.Dutch)
        {
            ShowGdpr();
        }
        else if (Application.systemLanguage == SystemLanguage.French)
        {
            ShowGdpr();
        }
        else if (Application.systemLanguage == SystemLanguage.German)
        {
            ShowGdpr();
        }
        else if (Application.systemLanguage == SystemLanguage.Polish)
        {
            ShowGdpr();
        }
        else if (Application.systemLanguage == SystemLanguage.Spanish)
        {
            ShowGdpr();
        }
        else if (Application.systemLanguage == SystemLanguage.Bulgarian)
        {
            ShowGdpr();
        }
        else if (Application.systemLanguage == SystemLanguage.Hungarian)
        {
            ShowGdpr();
        }
        else if (Application.systemLanguage == SystemLanguage.Danish)
        {
            ShowGdpr();
        }
        else if (Application.systemLanguage == SystemLanguage.Italian)
        {
            ShowGdpr();
        }
        else if (Application.systemLanguage == SystemLanguage.Portuguese)
        {
            ShowGdpr();
        }
        else if (Application.systemLanguage == SystemLanguage.Romanian)
        {
            ShowGdpr();
        }
        else if (Application.systemLanguage == SystemLanguage.Slovenian)
        {
            ShowGdpr();
        }
        else if (Application.systemLanguage == SystemLanguage.Slovak)
        {
            ShowGdpr();
        }
        else if (Application.systemLanguage == SystemLanguage.Finnish)
        {
            ShowGdpr();
        }
        else if (Application.systemLanguage == SystemLanguage.Estonian)
        {
            ShowGdpr();
        }
        else if (Application.systemLanguage == SystemLanguage.Czech)
        {
            ShowGdpr();
        }
        else if (Application.systemLanguage == SystemLanguage.Swedish)
        {
            ShowGdpr();
        }
        
    }
    void Update()
    {
        
    }
}
