/*
 * While isAct is true, every frame forces a fresh-game state. It clears the jail state and the
 * threat flags, restores health to 100, puts the guards back at their spawn points, empties the
 * three inventory slots, and calls Reset on each itemsSave holder. It also freezes the Console's
 * physics and shows the vignette and panels. Because this runs in Update, the reset is applied
 * again on every frame until isAct is cleared. Next and Load clear it, and the following frame
 * re-enables physics and hides the overlay.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ResetHandler : MonoBehaviour
{
    public InventoryState lib;
    /// <summary>
    /// Each holder's Reset is called during the reset branch.
    /// </summary>
    public itemsSave PlayerItems;
    public itemsSave Card1Items;
    public itemsSave Card2Items;
    public itemsSave Card3Items;
    public itemsSave Card4Items;
    public itemsSave Card5Items;
    public itemsSave OmniCardItems;
    public itemsSave NightVisionItems;
    public itemsSave PinkCardItems;
    public itemsSave CupItems;
    public itemsSave medic;
    public itemsSave water;
    public itemsSave Scp500Items;
    public itemsSave armor;
    public itemsSave ssuit;
    public itemsSave Scp714Items;
    public itemsSave Scp178Items;
    public itemsSave Scp096Items;
    public itemsSave Scp173Items;
    public itemsSave Scp106Items;
    public itemsSave Scp049Items;
    public itemsSave Scp1499Items;
    public itemsSave hand;

    public MainMenu menu;
    public stats stats;
    /// <summary>
    /// Spawn points that LeftGuard and RightGuard are moved back to.
    /// </summary>
    public Transform posl;
    public Transform posr;
    public Transform LeftGuard;
    public Transform RightGuard;

    public saveing SaveManager;
    public PlayerState PlayerState;
    public follow Follower;
    public oldman OldMan;
    public Scp966Controller Scp966A;
    public Scp966Controller Scp966B;
    public Scp966Controller Scp966C;

    public GameObject light;
    public GameObject light1;
    public GameObject light2;
    public GameObject EyeOverlay;
    public GameObject vinetka;
    public GameObject Panel1;
    public GameObject Panel2;
    public GameObject Panel3;

    public Scp079Controller Scp079Controller;
    public DeviceToggle RdcController;
    public MtfController MtfState;
    public MtfTeleporter MtfTeleport;

    public bool isAct;

    public GameObject Console;

    /// <summary>
    /// Hands control to the menu. The next Update then takes the else branch and hides the panels.
    /// </summary>
    public void Next()
    {
        menu.isAct = true;
        isAct = false;
    }
    /// <summary>
    /// Stops the reset and marks the player with dtyp 2, whereas the reset branch writes 0.
    /// </summary>
    public void Load()
    {
        isAct = false;
        PlayerState.dtyp = 2;
    }


    void Update()
    {
        if (isAct)
        {
            PlayerState.jailed = 0;
            MtfTeleport.reset();
            Console.GetComponent<Rigidbody2D>().simulated = false;
            stats.hp = 100;
            RdcController.rdcact = 0;
            Scp079Controller.rdc = true;
            Scp079Controller.typ = 1;
            MtfState.isAct = false;
            PlayerState.dtyp = 0;
            // Stores the cleared dtyp under PlayerPrefs key "dtyp" so it is still there the next
            // time the game reads it.
            PlayerPrefs.SetInt("dtyp", PlayerState.dtyp);
            LeftGuard.position = posl.position;
            RightGuard.position = posr.position;
            // Slot flags, slot states and item codes are cleared together, so all three slots read
            // as empty.
            lib.slot1 = false; lib.slot2 = false; lib.slot3 = false;
            lib.SlotState1 = 0; lib.SlotState2 = 0; lib.SlotState3 = 0;
            lib.item1 = 0; lib.item2 = 0; lib.item3 = 0;

            PlayerItems.Reset();
            Card1Items.Reset();
            Card2Items.Reset();
            Card3Items.Reset();
            Card4Items.Reset();
            Card5Items.Reset();
            OmniCardItems.Reset();
            NightVisionItems.Reset();
            PinkCardItems.Reset();
            CupItems.Reset();
            medic.Reset();
            water.Reset();
            Scp500Items.Reset();
            armor.Reset();
            ssuit.Reset();
            Scp714Items.Reset();
            Scp178Items.Reset();
            Scp096Items.Reset();
            Scp173Items.Reset();
            Scp106Items.Reset();
            Scp049Items.Reset();
            Scp1499Items.Reset();
            hand.Reset();

            light.SetActive(false);
            light1.SetActive(false);
            light2.SetActive(false);
            EyeOverlay.SetActive(false);
            vinetka.SetActive(true);
            Panel1.SetActive(true);
            Panel2.SetActive(true);
            Panel3.SetActive(true);

            Scp966A.isAct = false;
            Scp966B.isAct = false;
            Scp966C.isAct = false;
            PlayerState.isAct = false; Follower.isAct = false; Follower.std = 1; Follower.isat = false;
            OldMan.isAct = false; OldMan.toAt = 0; OldMan.isActive = false;
        }
        else
        {
            // This branch restores the Console's physics that the reset branch switched off.
            Console.GetComponent<Rigidbody2D>().simulated = true;
            vinetka.SetActive(false);
            Panel1.SetActive(false);
            Panel2.SetActive(false);
            Panel3.SetActive(false);
        }
    }
}
