/*
 * Shows timed screen overlays. The pain, Ras and Otr vignettes each last 110 physics steps, the
 * Glitch component stays enabled for 90 steps, and SafeVignette covers the idle state. All three
 * vignettes share one time counter. A new effect starts only while neither pain nor IsRas is set,
 * so isOtr can restart an Otr effect that is already running.
 */
using UnityEngine;

public class EffScreen : MonoBehaviour
{
    public GameObject PainVignette;
    public GameObject RasVignette;
    public GameObject SafeVignette;
    public GameObject OtrVignette;

    public Glitch gScript;

    public int gtime;
    public int time;

    public bool pain;
    public bool IsRas;
    public bool IsOtr; 
    public bool glitch;

    public void isPain()
    {
        if ((!pain) && (!IsRas)) { pain = true; time = 0; PainVignette.SetActive(true); }
    }

    public void isRas()
    {
        if ((!pain) && (!IsRas)) { IsRas = true; time = 0; RasVignette.SetActive(true); }
    }

    public void isOtr()
    {
        if ((!pain) && (!IsRas)) { IsOtr = true; time = 0; OtrVignette.SetActive(true); }
    }

    public void isGlitch()
    {
        glitch = true;
        gtime = 0;
        gScript.enabled = true;
    }

    private void FixedUpdate()
    {
        if (glitch)
        {
            gtime++;
            // Counted separately from time, so a glitch can overlap any vignette.
            if (gtime >= 90) { gtime = 0; gScript.enabled = false; glitch = false; }
        }

        // The idle state hides only the pain and Ras vignettes; the Otr vignette is hidden only
        // when its own timer runs out.
        if ((!pain) && (!IsRas) && (!IsOtr)) { SafeVignette.SetActive(true); PainVignette.SetActive(false); RasVignette.SetActive(false); }
        // Pain comes before IsRas, and IsRas before IsOtr. If pain starts while IsOtr is running,
        // the Otr vignette stays visible, and its 110 steps start over from 0 once the pain timer
        // has reset time.
        if (pain)
        {
            SafeVignette.SetActive(false);
            time++;
            if (time >= 110) { time = 0; PainVignette.SetActive(false); pain = false; }
        }
        else if (IsRas)
        {
            SafeVignette.SetActive(false);
            time++;
            if (time >= 110) { time = 0; RasVignette.SetActive(false); IsRas = false; }
        }
        else if (IsOtr)
        {
            SafeVignette.SetActive(false);
            time++;
            if (time >= 110) { time = 0; OtrVignette.SetActive(false); IsOtr = false; }
        }
    }

}
