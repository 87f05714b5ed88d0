/*
 * Drives the end-of-run screen and resets the run for the next attempt. Other scripts start it by
 * setting isAct true and choosing EndingType: ending passes its EndType of 0, 1 or 2, endbshoot
 * picks 0 when health runs low, and endbfinal picks 3. Each frame, Update shows the panel trio for
 * EndingType. While isAct holds, it also writes the four texts in the language lang.lng and
 * returns the player, inventory, item records, lights and other actors to their start state.
 * ProceedToNextRound hands control back to the menu, and the SelectScreen methods mark one of
 * three shutters.
 */
using UnityEngine;
using UnityEngine.UI;

public class EndScreenController : MonoBehaviour
{
    /// <summary>
    /// Inventory slots cleared by the reset: the slot flags, slot states and item ids all go back
    /// to false or 0.
    /// </summary>
    public InventoryState lib;
    
    /// <summary>
    /// Record for the player's carried items, reset in the same block as every per-item record
    /// below.
    /// </summary>
    public itemsSave PlayerItems;
    
    /// <summary>
    /// Per-item records, each returned to its start state through Reset in the isAct branch of
    /// Update. Adding an item means adding both a field here and a Reset call there.
    /// </summary>
    public itemsSave KeycardLevel1;
    public itemsSave KeycardLevel2;
    public itemsSave KeycardLevel3;
    public itemsSave KeycardLevel4;
    public itemsSave KeycardLevel5;
    public itemsSave KeycardOmni;
    public itemsSave NightVisionGoggles;
    public itemsSave PainkillerPills;
    
    public itemsSave Cup;
    public itemsSave medic;
    public itemsSave water;
    public itemsSave scp500;
    public itemsSave armor;
    public itemsSave ssuit;
    public itemsSave Scp714Ring;
    
    public itemsSave scp178;
    public itemsSave scp096;
    public itemsSave scp173;
    public itemsSave scp106;
    public itemsSave scp049;
    public itemsSave scp1499;
    
    public itemsSave hand;
    
    /// <summary>
    /// These four texts are rewritten every frame while isAct is true. When lang.lng is outside 0–7
    /// or EndingType is outside 0–3, they keep whatever they held before.
    /// </summary>
    public Text TitleText;
    public Text ChoiceText;
    public Text ConditionText;
    public Text OutcomeText;
    
    public stats stats;
    public MtfController MtfSquad;
    
    /// <summary>
    /// Menu whose isAct is set when the end screen is left, and whose scpPoints counter
    /// ProceedToNextRound raises.
    /// </summary>
    public MainMenu menu;
    public PlayerState PlayerState;

    public follow Follower;
    public oldman OldManController;
    public Scp966Controller Scp966Controller;
    
    public GameObject light;
    public GameObject light1;
    public GameObject light2;
    public GameObject EyeObject;

    public GameObject vinetka;

    /// <summary>
    /// Five panel sets turned on with the vignette while isAct is true, and turned off every frame
    /// otherwise.
    /// </summary>
    public GameObject PanelSet1;
    public GameObject PanelSet2;
    public GameObject PanelSet3;
    public GameObject PanelSet4;
    public GameObject PanelSet5;

    /// <summary>
    /// Spawn points that MtfLeft and MtfRight are moved back to during the reset.
    /// </summary>
    public Transform posl;
    public Transform posr;
    public Transform MtfLeft;
    public Transform MtfRight;

    public Scp966Controller Scp966Second;
    public Scp966Controller Scp966Third; 

    public Scp079Controller Scp079Ai;

    public DeviceToggle RoomDoorControl;
    
    /// <summary>
    /// Selection flags for the three shutters; the SelectScreen methods and ProceedToNextRound keep
    /// at most one of them true.
    /// </summary>
    public bool ScreenSelected1;
    public bool ScreenSelected2;
    public bool ScreenSelected3;

    /// <summary>
    /// Shutters driven by the SelectScreen methods: Close on the selected one, Open (which also
    /// restarts the Roll animation) on the rest.
    /// </summary>
    public ScreenShutter Screen1;
    public ScreenShutter Screen2;
    public ScreenShutter Screen3;
    
    public LanguageSettings lang;
    
    /// <summary>
    /// True while the end screen is showing. As long as it stays true, Update repeats the whole
    /// reset every frame; within this class only ProceedToNextRound sets it back to false.
    /// </summary>
    public bool isAct;

    public MtfTeleporter MtfTeleport;
    
    public fastAnim anim;

    /// <summary>
    /// Which ending is shown. By the English strings, 0 and 1 are the Gate A outcomes (killed by
    /// the guards, met by the guards) and 2 and 3 are the Gate B outcomes (killed by the explosion,
    /// escaped it). It also selects which of the four panel trios is active.
    /// </summary>
    public int EndingType;
    
    /// <summary>
    /// Panel trio N is shown for EndingType N-1, and Update hides the other three.
    /// </summary>
    public GameObject Panel1Part1;
    public GameObject Panel1Part2;
    public GameObject Panel1Part3;
    
    public GameObject Panel2Part1;
    public GameObject Panel2Part2;
    public GameObject Panel2Part3;
    
    public GameObject Panel3Part1;
    public GameObject Panel3Part2;
    public GameObject Panel3Part3;
    
    public GameObject Panel4Part1;
    public GameObject Panel4Part2;
    public GameObject Panel4Part3;

    /// <summary>
    /// Shown only when Complexity is above 1, the same condition under which ProceedToNextRound
    /// awards a point.
    /// </summary>
    public GameObject scpPointUI;

    /// <summary>
    /// Toggles the selection of shutter 1. If it was not selected, it becomes the only selection:
    /// its shutter closes and the other two open. If it was already selected, all flags clear and
    /// all three shutters open. SelectScreen2 and SelectScreen3 follow the same pattern for their
    /// own shutter.
    /// </summary>
    public void SelectScreen1()
    {
        if (ScreenSelected1 == false)
        {
            ScreenSelected1 = true;
            ScreenSelected2 = false;
            ScreenSelected3 = false;
            
            Screen1.Close();
            Screen2.Open();
            Screen3.Open();
        }
        else
        {
            ScreenSelected1 = false;
            ScreenSelected2 = false;
            ScreenSelected3 = false;
            
            Screen1.Open();
            Screen2.Open();
            Screen3.Open();
        }
    }
    public void SelectScreen2()
    {
        if (ScreenSelected2 == false)
        {
            ScreenSelected2 = true;
            ScreenSelected1 = false;
            ScreenSelected3 = false;
            
            Screen2.Close();
            Screen1.Open();
            Screen3.Open();
        }
        else
        {
            ScreenSelected1 = false;
            ScreenSelected2 = false;
            ScreenSelected3 = false;
            
            Screen1.Open();
            Screen2.Open();
            Screen3.Open();
        }
    }
    public void SelectScreen3()
    {
        if (ScreenSelected3 == false)
        {
            ScreenSelected3 = true;
            ScreenSelected2 = false;
            ScreenSelected1 = false;
            
            Screen3.Close();
            Screen2.Open();
            Screen1.Open();
        }
        else
        {
            ScreenSelected1 = false;
            ScreenSelected2 = false;
            ScreenSelected3 = false;
            
            Screen1.Open();
            Screen2.Open();
            Screen3.Open();
        }
    }
    /// <summary>
    /// Leaves the end screen. It gives control back to the menu by setting menu.isAct, clears isAct
    /// so Update stops resetting, clears every shutter selection and reopens all three shutters.
    /// </summary>
    public void ProceedToNextRound()
    {
        menu.isAct = true;
        isAct = false;
        ScreenSelected1 = false;
        ScreenSelected2 = false;
        ScreenSelected3 = false;
        
        Screen1.Open();
        Screen2.Open();
        Screen3.Open();

        // Cleared again here, after the per-frame reset has stopped running.
        OldManController.toAt = 0;
        
        // An unset Complexity key reads as 0, so the point is awarded only when a value above 1
        // was stored. Update uses the same test to show scpPointUI.
        if (PlayerPrefs.GetInt("Complexity") > 1)
        {
            menu.scpPoints++;
        }
        
    }

    
    /// <summary>
    /// Runs every frame whether or not the screen is showing. It first sets the SCP point display
    /// and the panel trio, then either writes the end texts and runs the reset (isAct) or hides the
    /// vignette and panel sets.
    /// </summary>
    void Update()
    {
        // Complexity is read from PlayerPrefs anew every frame, so a change takes effect on the
        // next frame.
        if (PlayerPrefs.GetInt("Complexity") > 1)
        {
            scpPointUI.SetActive(true);
        }
        else 
        {
            scpPointUI.SetActive(false);
        }

        // Exactly one trio is active for EndingType 0–3. Any other value runs none of these
        // branches, so all twelve objects keep their previous state.
        if (EndingType == 0)
        {
            Panel1Part1.SetActive(true);
            Panel1Part2.SetActive(true);
            Panel1Part3.SetActive(true);
            
            Panel2Part1.SetActive(false);
            Panel2Part2.SetActive(false);
            Panel2Part3.SetActive(false);
            
            Panel3Part1.SetActive(false);
            Panel3Part2.SetActive(false);
            Panel3Part3.SetActive(false);
            
            Panel4Part1.SetActive(false);
            Panel4Part2.SetActive(false);
            Panel4Part3.SetActive(false);
        }
        else if (EndingType == 1)
        {
            Panel1Part1.SetActive(false);
            Panel1Part2.SetActive(false);
            Panel1Part3.SetActive(false);
            
            Panel2Part1.SetActive(true);
            Panel2Part2.SetActive(true);
            Panel2Part3.SetActive(true);
            
            Panel3Part1.SetActive(false);
            Panel3Part2.SetActive(false);
            Panel3Part3.SetActive(false);
            
            Panel4Part1.SetActive(false);
            Panel4Part2.SetActive(false);
            Panel4Part3.SetActive(false);
        }
        else if (EndingType == 2)
        {
            Panel1Part1.SetActive(false);
            Panel1Part2.SetActive(false);
            Panel1Part3.SetActive(false);
            
            Panel2Part1.SetActive(false);
            Panel2Part2.SetActive(false);
            Panel2Part3.SetActive(false);
            
            Panel3Part1.SetActive(true);
            Panel3Part2.SetActive(true);
            Panel3Part3.SetActive(true);
            
            Panel4Part1.SetActive(false);
            Panel4Part2.SetActive(false);
            Panel4Part3.SetActive(false);
        }
        else if (EndingType == 3)
        {
            Panel1Part1.SetActive(false);
            Panel1Part2.SetActive(false);
            Panel1Part3.SetActive(false);
            
            Panel2Part1.SetActive(false);
            Panel2Part2.SetActive(false);
            Panel2Part3.SetActive(false);
            
            Panel3Part1.SetActive(false);
            Panel3Part2.SetActive(false);
            Panel3Part3.SetActive(false);
            
            Panel4Part1.SetActive(true);
            Panel4Part2.SetActive(true);
            Panel4Part3.SetActive(true);
        }



        
        // While the screen is up, strings are chosen first by ending and then by language index.
        if (isAct)
        {
            if (EndingType == 0)
            {
                // By its strings, lang.lng 0 is English, 1 Russian, 2 Polish, 3 Spanish, 4
                // Portuguese, 5 Turkish, 6 Chinese and 7 French. Every ending follows this same
                // order.
                if (lang.lng == 0)
                {
                    TitleText.text = "Contract with SCP-079";
                    ChoiceText.text = "Escape through Gate A";
                    ConditionText.text = "You catch security";
                    OutcomeText.text = "You escaped, but you were killed by the guards.";
                }
                else if (lang.lng == 1)
                {
                    TitleText.text = "Договор с SCP-079";
                    ChoiceText.text = "Побег через Ворота А";
                    ConditionText.text = "Вас ловит охрана";
                    OutcomeText.text = "Вы cбежали, но вас убила охрана.";
                }
                else if (lang.lng == 2)
                {
                    TitleText.text = "Umowa z SCP-079";
                    ChoiceText.text = "Ucieczka przez Bramę A";
                    ConditionText.text = "Łapiesz bezpieczeństwo";
                    OutcomeText.text = "Uciekłeś, ale zostaliście zabici przez strażników.";
                }
                else if (lang.lng == 3)
                {
                    TitleText.text = "Contrato con SCP-079";
                    ChoiceText.text = "Escape a través de la puerta A";
                    ConditionText.text = "Usted atrapa la seguridad";
                    OutcomeText.text = "Escapaste, pero los guardias te mataron.";
                }
                else if (lang.lng == 4)
                {
                    TitleText.text = "Contrato com SCP-079";
                    ChoiceText.text = "Escapar pelo Portão A";
                    ConditionText.text = "Você pega segurança";
                    OutcomeText.text = "Você escapou, mas foi morto pelos guardas.";
                }
                else if (lang.lng == 5)
                {
                    TitleText.text = "SCP-079 ile sözleşme";
                    ChoiceText.text = "Kapı A'dan Kaçış";
                    ConditionText.text = "Güvenliği yakaladın";
                    OutcomeText.text = "Kaçtın, ama gardiyanlar tarafından öldürüldün.";
                }
                else if (lang.lng == 6)
                {
                    TitleText.text = "与SCP-079签约";
                    ChoiceText.text = "逃离A门";
                    ConditionText.text = "你抓住安全";
                    OutcomeText.text = "你逃脱了，但你被守卫杀死了。";
                }
                else if (lang.lng == 7)
                {
                    TitleText.text = "Accord avec SCP-079";
                    ChoiceText.text = "Échapper par la porte a";
                    ConditionText.text = "La sécurité vous attrape";
                    OutcomeText.text = "Vous vous êtes échappé, mais vous avez été tué par la sécurité.";
                }
            }
            else if (EndingType == 1)
            {
                if (lang.lng == 0)
                {
                    TitleText.text = "Contract with SCP-079";
                    ChoiceText.text = "Escape through Gate A";
                    ConditionText.text = "You are protected";
                    OutcomeText.text = "You escaped. You were met by the guards.";
                }
                else if (lang.lng == 1)
                {
                    TitleText.text = "Договор с SCP-079";
                    ChoiceText.text = "Побег через Ворота А";
                    ConditionText.text = "Вас находит охрана";
                    OutcomeText.text = "Вы cбежали. Вас встретила охрана.";
                }
                else if (lang.lng == 2)
                {
                    TitleText.text = "Umowa z SCP-079";
                    ChoiceText.text = "Ucieczka przez Bramę A";
                    ConditionText.text = "Jesteś chroniony";
                    OutcomeText.text = "Uciekłeś. Spotkali cię strażnicy.";
                }
                else if (lang.lng == 3)
                {
                    TitleText.text = "Contrato con SCP-079";
                    ChoiceText.text = "Escape a través de la puerta A";
                    ConditionText.text = "Estás protegido";
                    OutcomeText.text = "Usted escapó. Fuiste recibido por los guardias.";
                }
                else if (lang.lng == 4)
                {
                    TitleText.text = "Contrato com SCP-079";
                    ChoiceText.text = "Escapar pelo Portão A";
                    ConditionText.text = "Você está protegido";
                    OutcomeText.text = "ВVocê escapou. Você foi recebido pelos guardas.";
                }
                else if (lang.lng == 5)
                {
                    TitleText.text = "SCP-079 ile sözleşme";
                    ChoiceText.text = "Kapı A'dan Kaçış";
                    ConditionText.text = "Sen korunuyorsun";
                    OutcomeText.text = "Sen kaçtın. Muhafızlar tarafından karşılandın.";
                }
                else if (lang.lng == 6)
                {
                    TitleText.text = "与SCP-079签约";
                    ChoiceText.text = "逃离A门";
                    ConditionText.text = "你受到保护";
                    OutcomeText.text = "你逃脱了。 守卫遇到了你。";
                }
                else if (lang.lng == 7)
                {
                    TitleText.text = "Accord avec SCP-079";
                    ChoiceText.text = "Échapper par la porte a";
                    ConditionText.text = "La sécurité vous trouve";
                    OutcomeText.text = "Vous avez fui. Vous avez été rencontré par la sécurité.";
                }
            }
            else if (EndingType == 2)
            {
                if (lang.lng == 0)
                {
                    TitleText.text = "Contract with SCP-079";
                    ChoiceText.text = "Escape through Gate B";
                    ConditionText.text = "You fall under blast";
                    OutcomeText.text = "You escaped, but you were killed by an explosion.";
                }
                else if (lang.lng == 1)
                {
                    TitleText.text = "Договор с SCP-079";
                    ChoiceText.text = "Побег через Ворота Б";
                    ConditionText.text = "Вы попадаете под взрыв";
                    OutcomeText.text = "Вы cбежали, но вас убил взрыв.";
                }
                else if (lang.lng == 2)
                {
                    TitleText.text = "Umowa z SCP-079";
                    ChoiceText.text = "Ucieczka przez Bramę B";
                    ConditionText.text = "Upadasz pod ciężarem";
                    OutcomeText.text = "Uciekłeś, ale zostałeś zabity przez eksplozję.";
                }
                else if (lang.lng == 3)
                {
                    TitleText.text = "Contrato con SCP-079";
                    ChoiceText.text = "Escape a través de la puerta B";
                    ConditionText.text = "Caes bajo la explosión";
                    OutcomeText.text = "Escapaste, pero te mató una explosión.";
                }
                else if (lang.lng == 4)
                {
                    TitleText.text = "Contrato com SCP-079";
                    ChoiceText.text = "Escapar pelo Portão B";
                    ConditionText.text = "Você cai sob explosão";
                    OutcomeText.text = "Você escapou, mas foi morto por uma explosão.";
                }
                else if (lang.lng == 5)
                {
                    TitleText.text = "SCP-079 ile sözleşme";
                    ChoiceText.text = "Kapı B'den Kaçış";
                    ConditionText.text = "Patlamanın altına düştün";
                    OutcomeText.text = "Kaçtın, ama bir patlama yüzünden öldürüldün.";
                }
                else if (lang.lng == 6)
                {
                    TitleText.text = "与SCP-079签约";
                    ChoiceText.text = "逃离B门";
                    ConditionText.text = "你陷入了爆炸";
                    OutcomeText.text = "你逃脱了，但你被爆炸杀死了。";
                }
                else if (lang.lng == 7)
                {
                    TitleText.text = "Accord avec SCP-079";
                    ChoiceText.text = "Échapper par la porte b";
                    ConditionText.text = "Vous tombez sous le souffle";
                    OutcomeText.text = "Vous vous êtes échappé, mais vous avez été tué par une explosion.";
                }
            }
            else if (EndingType == 3)
            {
                if (lang.lng == 0)
                {
                    TitleText.text = "Contract with SCP-079";
                    ChoiceText.text = "Escape through Gate B";
                    ConditionText.text = "You do not fall under the explosion";
                    OutcomeText.text = "You escaped, avoiding the explosion.";
                }
                else if (lang.lng == 1)
                {
                    TitleText.text = "Договор с SCP-079";
                    ChoiceText.text = "Побег через Ворота Б";
                    ConditionText.text = "Вы не попадаете под взрыв";
                    OutcomeText.text = "Вы cбежали, избежав взрыв.";
                }
                else if (lang.lng == 2)
                {
                    TitleText.text = "Umowa z SCP-079";
                    ChoiceText.text = "Ucieczka przez Bramę B";
                    ConditionText.text = "Nie upadasz pod wybuchem";
                    OutcomeText.text = "Uciekłeś, unikając eksplozji.";
                }
                else if (lang.lng == 3)
                {
                    TitleText.text = "Contrato con SCP-079";
                    ChoiceText.text = "Escape a través de la puerta B";
                    ConditionText.text = "No caigas bajo la explosión.";
                    OutcomeText.text = "Escapaste, evitando la explosión.";
                }
                else if (lang.lng == 4)
                {
                    TitleText.text = "Contrato com SCP-079";
                    ChoiceText.text = "Escapar pelo Portão B";
                    ConditionText.text = "Você não cai sob a explosão";
                    OutcomeText.text = "Você escapou, evitando a explosão.";
                }
                else if (lang.lng == 5)
                {
                    TitleText.text = "SCP-079 ile sözleşme";
                    ChoiceText.text = "Kapı B'den Kaçış";
                    ConditionText.text = "Patlamanın altına düşmüyorsun";
                    OutcomeText.text = "Patlamadan kaçınarak kaçtınız.";
                }
                else if (lang.lng == 6)
                {
                    TitleText.text = "与SCP-079签约";
                    ChoiceText.text = "逃离B门";
                    ConditionText.text = "你不会受到爆炸";
                    OutcomeText.text = "你逃脱了，避免了爆炸。";
                }
                else if (lang.lng == 7)
                {
                    TitleText.text = "Accord avec SCP-079";
                    ChoiceText.text = "Échapper par la porte b";
                    ConditionText.text = "Vous ne tombez pas sous l'explosion";
                    OutcomeText.text = "Vous vous êtes échappé en évitant l'explosion.";
                }
            }
            
            
            // Reset block that returns the run to its starting state. It sits inside the isAct
            // branch, so it runs on every frame the screen is showing, not just once.
            PlayerState.jailed = 0;
            MtfTeleport.reset();
            
            // Health back to full. endbshoot ends the run when this value is below 6 at a hit, so
            // the reset lets it start counting down from 100 again.
            stats.hp = 100f;
            
            RoomDoorControl.rdcact = 0;

            Scp079Ai.rdc = true;
            Scp079Ai.typ = 1;
            
            MtfSquad.isAct = false;

            // dtyp is also written to PlayerPrefs, so the reset value is what a reload reads back.
            PlayerState.dtyp = 0;
            PlayerPrefs.SetInt("dtyp", PlayerState.dtyp);
            
            // The two MTF transforms go back to the posl and posr spawn points.
            MtfLeft.position = posl.position;
            MtfRight.position = posr.position;

            // Empty all three inventory slots: flags, states and item ids. The item3 id is checked
            // by other scripts: endbshoot tests it for 4 and 5, and ending tests it for 6.
            lib.slot1 = false;
            lib.slot2 = false;
            lib.slot3 = false;

            lib.SlotState1 = 0;
            lib.SlotState2 = 0;
            lib.SlotState3 = 0;

            lib.item1 = 0;
            lib.item2 = 0;
            lib.item3 = 0;
            PlayerItems.Reset();
            
            KeycardLevel1.Reset();
            KeycardLevel2.Reset();
            KeycardLevel3.Reset();
            KeycardLevel4.Reset();
            KeycardLevel5.Reset();
            KeycardOmni.Reset();
            NightVisionGoggles.Reset();
            PainkillerPills.Reset();
            
            Cup.Reset();
            medic.Reset();
            water.Reset();
            scp500.Reset();
            armor.Reset();
            ssuit.Reset();
            Scp714Ring.Reset();
            
            scp178.Reset();
            scp096.Reset();
            scp173.Reset();
            scp106.Reset();
            scp049.Reset();
            scp1499.Reset();
            
            hand.Reset();
            
            // Lights and the eye object go off, and the vignette and five panel sets come on. The
            // else branch below turns the vignette and panel sets off again once isAct clears.
            light.SetActive(false);
            light1.SetActive(false);
            light2.SetActive(false);
            EyeObject.SetActive(false);
            vinetka.SetActive(true);
            PanelSet1.SetActive(true);
            PanelSet2.SetActive(true);
            PanelSet3.SetActive(true);
            PanelSet4.SetActive(true);
            PanelSet5.SetActive(true);
            // Every controller here has its isAct flag cleared. The follower also returns to std 1
            // with isat false, and the old man controller has toAt and isActive cleared.
            Scp966Controller.isAct = false;
            Scp966Second.isAct = false;
            Scp966Third.isAct = false;
            PlayerState.isAct = false;
            Follower.isAct = false;
            Follower.std = 1;
            Follower.isat = false;
            OldManController.isAct = false;
            OldManController.toAt = 0;
            OldManController.isActive = false;
        }
        else
        {
            // With no end screen up, the vignette and all five panel sets are hidden every frame.
            vinetka.SetActive(false);
            PanelSet1.SetActive(false);
            PanelSet2.SetActive(false);
            PanelSet3.SetActive(false);
            PanelSet4.SetActive(false);
            PanelSet5.SetActive(false);
        }

        
    }
}
