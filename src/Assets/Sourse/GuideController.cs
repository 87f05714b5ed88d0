/*
 * Steps through a three-page tutorial overlay. guided() advances GuideStage, and Update shows the
 * matching step while the menu is closed and the guide is unfinished. Reaching stage 4 sets
 * menu.isGuid to 1, which marks the guide as done, so later frames hide every step.
 */
using UnityEngine;

public class GuideController : MonoBehaviour
{
    public MainMenu menu;
    public GameObject hide;
    public GameObject GuideStep1;
    public GameObject GuideStep2;
    public GameObject GuideStep3;
    public GameObject click;

    /// <summary>
    /// Stages 1–3 show steps 1–3 and stage 4 ends the guide. Stage 0, or any value above 4, changes
    /// nothing while the guide is running.
    /// </summary>
    public int GuideStage;
    public void guided()
    {
        GuideStage += 1;
    }

    void Update()
    {
        // With the menu open during an unfinished guide, everything is hidden. The case of an open
        // menu with a finished guide has no branch, so the objects keep their last state.
        if (menu.isAct == true && menu.isGuid == 0)
        {
            GuideStep1.SetActive(false);
            GuideStep2.SetActive(false);
            GuideStep3.SetActive(false);
            click.SetActive(false);
        }
        else if (menu.isAct == false && menu.isGuid == 0)
        {
            if (GuideStage == 1)
            {
                GuideStep1.SetActive(true);
                GuideStep2.SetActive(false);
                GuideStep3.SetActive(false);
                click.SetActive(true);
            }

            if (GuideStage == 2)
            {
                GuideStep1.SetActive(false);
                GuideStep2.SetActive(true);
                GuideStep3.SetActive(false);
                click.SetActive(true);
            }

            if (GuideStage == 3)
            {
                GuideStep1.SetActive(false);
                GuideStep2.SetActive(false);
                GuideStep3.SetActive(true);
                click.SetActive(true);
            }

            if (GuideStage == 4)
            {
                // Stage 4 hides only click, so step 3 stays visible until the isGuid 1 branch
                // clears it on the next frame.
                menu.isGuid = 1;
                click.SetActive(false);
            }
        }
        else if (menu.isAct == false && menu.isGuid == 1)
        {
            GuideStep1.SetActive(false);
            GuideStep2.SetActive(false);
            GuideStep3.SetActive(false);
            click.SetActive(false);
        }
        
    }
}
