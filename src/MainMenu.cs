/*
 * Runs the in-game menu and the session state around it. Start loads points, guide, sacrifice,
 * difficulty and generation progress from PlayerPrefs, and Update writes them back every frame.
 * Update also advances a stepwise room generation sequence and keeps the inventory and pickups
 * reset while the guard squad is inactive in an early run. It switches actors, lights and menu
 * panels between the paused state (isAct true) and play. StartExtraction ends the pause and picks
 * an opening from Player.dtyp, Sacrifice and the LanguageSettings isac flag, while Save and Load
 * copy generation state to separate keys.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour
{
    /// <summary>
    /// Shown in both points labels and saved every frame, so changes made elsewhere to this field
    /// persist without a separate save call.
    /// </summary>
    public int scpPoints;
    public Text pointsT;
    public Text pointsT1;
    public int Complexity;

    public GameObject RoleIcon1;
    public GameObject RoleIcon2;
    public GameObject RoleIcon3;

    public MtfTeleporter GuardTeleport;
    public InventoryState lib;
    public ResetHandler DeathState;
    public achiv achiv;
    public GameObject d1live;
    public GameObject d2live;
    public GameObject Door1Destroyed;
    public GameObject Door2Destroyed;
    public int Sacrifice;
    public PlayerState Player;
    public follow Follower;
    public oldman OldMan;
    public Scp049Controller Scp049;
    public Scp966Controller Scp966;
    public Scp966Controller Scp966Second;
    public Scp966Controller Scp966Third;
    public ending end;
    public GameObject settings;
    public GameObject achives;
    public GameObject settB;
    public Door door;
    public GameObject light;
    public GameObject light1;
    public GameObject light2;
    public GameObject EyeObject;
    public GameObject CameraRig;
    public rndRoom rndR1;
    public rndRoom1 rndR2;
    public rndRoom1 rndR3;
    public rndEnd rndR4;

    public GameObject MenuPanel1;
    public GameObject MenuPanel2;
    public GameObject MenuPanel3;
    public GameObject MenuPanel4;

    public int isGuid;
    public MtfController GuardSquad;
    public MtfRightTrigger RightGuard;
    public MtfRoomTrigger LeftGuard;
    public Transform PlayerTransform;
    public Transform CameraTransform;
    public NightVision NightVision;
    /// <summary>
    /// True while the menu is up: Update then hides the lights and eye object, shows the four menu
    /// panels and stops the actors each frame. SetPaused sets it and StartExtraction clears it.
    /// </summary>
    public bool isAct;
    /// <summary>
    /// Picked once in Start with Random.Range(1, 4), whose upper bound is exclusive, so it is 1, 2
    /// or 3 and selects one of the three role icons.
    /// </summary>
    public int rnd;
    public LanguageSettings lng;

    ///
    /// 0 - Generate
    /// 1 - Generated
    /// 2 - End
    /// 
    public int rndStage;
    /// <summary>
    /// A value of 1 lets Update run the generation steps; generate acts only while this is still 0.
    /// </summary>
    public int isStarted;
    public GameObject GenAt;


    public void settOn()
    {
        settings.SetActive(true);
        achives.SetActive(false);
    }

    public void settOff()
    {
        settings.SetActive(false);
        achives.SetActive(false);
    }

    public void ShowAchievements()
    {
        achives.SetActive(true);
        settings.SetActive(false);
        achiv.setValues();
    }

    public void achOff()
    {
        achives.SetActive(false);
        settings.SetActive(false);
    }

    /// <summary>
    /// With dtyp below 2, the guard sequence runs from the camera1 point when Sacrifice is 0 or the
    /// language component's isac is 1. Otherwise camera and player jump to the camera2 and plypos2
    /// points, dtyp becomes 2 and is saved, and both doors are swapped for their destroyed
    /// versions. GameObject.Find returns null when no object has the name, so these lines throw if
    /// the scene lacks those points.
    /// </summary>
    public void StartExtraction()
    {
        if (Player.dtyp < 2)
        {
            if (Sacrifice == 0)
            {
                CameraRig.transform.position = GameObject.Find("camera1").transform.position;
                GuardSquad.isAct = true;
                LeftGuard.num = 1;
                RightGuard.num = 1;
            }
            else if (lng.isac == 1)
            {
                CameraRig.transform.position = GameObject.Find("camera1").transform.position;
                GuardSquad.isAct = true;
                LeftGuard.num = 1;
                RightGuard.num = 1;
            }
            else
            {
                CameraRig.transform.position = GameObject.Find("camera2").transform.position;
                PlayerTransform.position = GameObject.Find("plypos2").transform.position;
                Player.dtyp = 2;
                PlayerPrefs.SetInt("dtyp", Player.dtyp);
                d1live.SetActive(false);
                d2live.SetActive(false);
                Door1Destroyed.SetActive(true);
                Door2Destroyed.SetActive(true);
            }
        }
        else
        {
            // A dtyp of 2 or more skips the guard sequence: the doors show destroyed and the guard
            // teleporter is set moving.
            d1live.SetActive(false);
            d2live.SetActive(false);
            Door1Destroyed.SetActive(true);
            Door2Destroyed.SetActive(true);
            GuardTeleport.isMoving = true;
        }
        // Clearing isAct leaves the paused state; the next Update reactivates the world if isGuid
        // is non-zero.
        isAct = false;
    }

    public void SetPaused()
    {
        isAct = true;
    }








    /// <summary>
    /// Copies generation stage and difficulty to keys separate from the rnds and Complexity keys
    /// that Update writes every frame, so this copy stays fixed until Save is called again.
    /// </summary>
    public void Save()
    {
        PlayerPrefs.SetInt("rndsSave", rndStage);
        PlayerPrefs.SetInt("ComplexitySave", Complexity);
    }

    /// <summary>
    /// Restores those values and forces dtyp to 2, and the next Update writes them to the live
    /// keys. With dtyp at 2, the per-frame reset guarded by dtyp below 2 stops running.
    /// </summary>
    public void Load()
    {
        rndStage = PlayerPrefs.GetInt("rndsSave");
        Complexity = PlayerPrefs.GetInt("ComplexitySave");
        Player.dtyp = 2;
        PlayerPrefs.SetInt("dtyp", Player.dtyp);
    }




    // Start is called before the first frame update
    void Start()
    {
        



        scpPoints = PlayerPrefs.GetInt("points");
        isGuid = PlayerPrefs.GetInt("isGuide1");
        Sacrifice = PlayerPrefs.GetInt("sac");
        Complexity = PlayerPrefs.GetInt("Complexity");
        rndStage = PlayerPrefs.GetInt("rnds");
        isStarted = PlayerPrefs.GetInt("isS");
        rnd = UnityEngine.Random.Range(1, 4);

        // An early run with dtyp below 2 starts from a clean state: door open, three inventory
        // slots empty, every item pickup reset and the actors stopped. isStarted is set so
        // generation can proceed.
        if (Player.dtyp < 2)
        {
            GuardTeleport.reset();
            door.gameObject.GetComponent<Animator>().SetBool("isopen", true);
            door.togg = true;
            LeftGuard.num = 1;
            RightGuard.num = 1;
            lib.slot1 = false;
            lib.slot2 = false;
            lib.slot3 = false;
            lib.SlotState1 = 0;
            lib.SlotState2 = 0;
            lib.SlotState3 = 0;
            lib.item1 = 0;
            lib.item2 = 0;
            lib.item3 = 0;
            DeathState.PlayerItems.Reset();
            DeathState.Card1Items.Reset();
            DeathState.Card2Items.Reset();
            DeathState.Card3Items.Reset();
            DeathState.Card4Items.Reset();
            DeathState.Card5Items.Reset();
            DeathState.OmniCardItems.Reset();
            DeathState.NightVisionItems.Reset();
            DeathState.PinkCardItems.Reset();
            DeathState.CupItems.Reset();
            DeathState.medic.Reset();
            DeathState.water.Reset();
            DeathState.Scp500Items.Reset();
            DeathState.armor.Reset();
            DeathState.ssuit.Reset();
            DeathState.Scp714Items.Reset();
            DeathState.Scp178Items.Reset();
            DeathState.Scp096Items.Reset();
            DeathState.Scp173Items.Reset();
            DeathState.Scp106Items.Reset();
            DeathState.Scp049Items.Reset();
            DeathState.Scp1499Items.Reset();
            DeathState.hand.Reset();
            DeathState.Scp966A.isAct = false;
            DeathState.Scp966B.isAct = false;
            DeathState.Scp966C.isAct = false;
            DeathState.PlayerState.isAct = false;
            DeathState.Follower.isAct = false;
            DeathState.Follower.isat = false;
            DeathState.OldMan.isAct = false;
            isStarted = 1;
        }


    }


    /// <summary>
    /// Acts only for a run with dtyp above 1 that has not started. It sets each room randomizer to
    /// its default layout and jumps rndStage straight to 2, so Update's random step never runs. A
    /// second call does nothing because isStarted is then 1.
    /// </summary>
    public void generate()
    {
        if (Player.dtyp > 1 && isStarted == 0)
        {
            rndStage = 2;
            rndR1.setDef();
            rndR2.setDef();
            rndR3.setDef();
            rndR4.setDef();
            isStarted = 1;
        }
    }






    // Update is called once per frame
    void Update()
    {
        // Points and progress are written to PlayerPrefs each frame, so the saved copy tracks the
        // fields.
        pointsT.text = "" + scpPoints;
        pointsT1.text = "" + scpPoints;
        PlayerPrefs.SetInt("points", scpPoints);
        PlayerPrefs.SetInt("isGuide1", isGuid);
        PlayerPrefs.SetInt("sac", Sacrifice);
        PlayerPrefs.SetInt("rnds", rndStage);
        PlayerPrefs.SetInt("isS", isStarted);
        PlayerPrefs.SetInt("Complexity", Complexity);

        // Generation advances one step per frame. Example: with rndStage 0, the first frame
        // randomizes all four rooms and sets 1; the next frame resets the item pickups (but not
        // PlayerItems) and sets 2, after which nothing more happens.
        if (isStarted == 1)
        {
            if (rndStage == 0)
            {

                rndR1.setRnd();
                rndR2.setRnd();
                rndR3.setRnd();
                rndR4.setRnd();

                rndStage = 1;
                
            }
            else if (rndStage == 1)
            {
                DeathState.Card1Items.Reset();
                DeathState.Card2Items.Reset();
                DeathState.Card3Items.Reset();
                DeathState.Card4Items.Reset();
                DeathState.Card5Items.Reset();
                DeathState.OmniCardItems.Reset();
                DeathState.NightVisionItems.Reset();
                DeathState.PinkCardItems.Reset();
                DeathState.CupItems.Reset();
                DeathState.medic.Reset();
                DeathState.water.Reset();
                DeathState.Scp500Items.Reset();
                DeathState.armor.Reset();
                DeathState.ssuit.Reset();
                DeathState.Scp714Items.Reset();
                DeathState.Scp178Items.Reset();
                DeathState.Scp096Items.Reset();
                DeathState.Scp173Items.Reset();
                DeathState.Scp106Items.Reset();
                DeathState.Scp049Items.Reset();
                DeathState.Scp1499Items.Reset();
                DeathState.hand.Reset();
                rndStage = 2;
            }
        }


        // While the guard squad is inactive in an early run, inventory, pickups and actors are
        // reset every frame, so inventory changes made during that period do not last.
        if (!GuardSquad.isAct && Player.dtyp < 2)
        {
            door.gameObject.GetComponent<Animator>().SetBool("isopen", true);
            door.togg = true;
            lib.slot1 = false;
            lib.slot2 = false;
            lib.slot3 = false;
            lib.SlotState1 = 0;
            lib.SlotState2 = 0;
            lib.SlotState3 = 0;
            lib.item1 = 0;
            lib.item2 = 0;
            lib.item3 = 0;

            DeathState.PlayerItems.Reset();
            DeathState.Card1Items.Reset();
            DeathState.Card2Items.Reset();
            DeathState.Card3Items.Reset();
            DeathState.Card4Items.Reset();
            DeathState.Card5Items.Reset();
            DeathState.OmniCardItems.Reset();
            DeathState.NightVisionItems.Reset();
            DeathState.PinkCardItems.Reset();
            DeathState.CupItems.Reset();
            DeathState.medic.Reset();
            DeathState.water.Reset();
            DeathState.Scp500Items.Reset();
            DeathState.armor.Reset();
            DeathState.ssuit.Reset();
            DeathState.Scp714Items.Reset();
            DeathState.Scp178Items.Reset();
            DeathState.Scp096Items.Reset();
            DeathState.Scp173Items.Reset();
            DeathState.Scp106Items.Reset();
            DeathState.Scp049Items.Reset();
            DeathState.Scp1499Items.Reset();
            DeathState.hand.Reset();
            DeathState.Scp966A.isAct = false;
            DeathState.Scp966B.isAct = false;
            DeathState.Scp966C.isAct = false;
            DeathState.PlayerState.isAct = false;
            DeathState.Follower.isAct = false;
            DeathState.Follower.isat = false;
            DeathState.OldMan.isAct = false;
            Scp049.isAct = false;
        }

        if (isAct)
        {
            GuardTeleport.isAct = false;

            light.SetActive(false);
            light1.SetActive(false);
            light2.SetActive(false);
            EyeObject.SetActive(false);
            MenuPanel1.SetActive(true);
            MenuPanel2.SetActive(true);
            MenuPanel3.SetActive(true);
            MenuPanel4.SetActive(true);
            Scp966.isAct = false;
            Scp966Second.isAct = false;
            Scp966Third.isAct = false;
            Player.isAct = false;
            Follower.isAct = false;
            OldMan.isAct = false;
            settB.SetActive(true);
            Scp049.isAct = false;
        }

        // Out of the menu, isGuid 0 keeps the world dark and stopped with the panels hidden.
        // Otherwise the world runs unless DeathState.isAct is set, and light1 and light2 follow
        // the night vision state.
        if (!isAct)
        {
            settB.SetActive(false);
            settings.SetActive(false);
            if (isGuid == 0)
            {
                light.SetActive(false);
                light1.SetActive(false);
                light2.SetActive(false);
                EyeObject.SetActive(false);
                MenuPanel1.SetActive(false);
                MenuPanel2.SetActive(false);
                MenuPanel3.SetActive(false);
                MenuPanel4.SetActive(false);
                Scp966.isAct = false;
                Scp966Second.isAct = false;
                Scp966Third.isAct = false;
                Player.isAct = false;
                Follower.isAct = false;
                OldMan.isAct = false;
                Scp049.isAct = false;
            }
            else
            {
                GuardTeleport.isAct = true;
                if (!DeathState.isAct)
                {
                    light.SetActive(true);
                    if (!NightVision.isAct)
                    {
                        light1.SetActive(false);
                        light2.SetActive(false);
                    }
                    else
                    {
                        light1.SetActive(true);
                        light2.SetActive(true);
                    }
                    
                    EyeObject.SetActive(true);
                    MenuPanel1.SetActive(false);
                    MenuPanel2.SetActive(false);
                    MenuPanel3.SetActive(false);
                    MenuPanel4.SetActive(false);
                    Scp966.isAct = true;
                    Scp966Second.isAct = true;
                    Scp966Third.isAct = true;
                    // Once end.isEnd is set, the player, old man and SCP-049 stay stopped while
                    // the Follower and the three 966 instances keep running.
                    if (!end.isEnd)
                    {
                        Player.isAct = true;
                        OldMan.isAct = true;
                        Scp049.isAct = true;
                    }
                    else
                    {
                        Player.isAct = false;
                        OldMan.isAct = false;
                        Scp049.isAct = false;
                    }
                    Follower.isAct = true;

                }


            }
        }
        
        // Reapplied every frame from rnd, so exactly one role icon is shown.
        if (rnd == 1)
        {
            RoleIcon1.SetActive(true);
            RoleIcon2.SetActive(false);
            RoleIcon3.SetActive(false);
        }
        if (rnd == 2)
        {
            RoleIcon1.SetActive(false);
            RoleIcon2.SetActive(true);
            RoleIcon3.SetActive(false);
        }
        if (rnd == 3)
        {
            RoleIcon1.SetActive(false);
            RoleIcon2.SetActive(false);
            RoleIcon3.SetActive(true);
        }
    }
}
