/*
 * Checks the three-slot inventory held by InventoryState and the scripts that fill, show, drop and
 * use its items. Pickups fill slot one and then slot two, or slot three for headup, and raise the
 * up or down error when the slots are full. The error flags show their signs for thirty frames.
 * Slot views switch on the object for the held item number. The droppers tell a short press, which
 * drops the item at droppos, from an eleven-frame hold, which uses it. Item positions, slot
 * contents and achievements go to PlayerPrefs and are read back after a reload.
 */
using UnityEngine;
using Xunit;

public class InventoryTests : Scene
{
    InventoryState lib => Get<InventoryState>();

    [Fact]
    public void SlotFlagsFollowTheSlotStatesAndTheSlotsAreSaved()
    {
        PastGuards();
        // Slot two with item 7 and state 1 sets slot2 but not slot1 after a frame, and both values
        // are written under i2 and s2.
        lib.item2 = 7;
        lib.SlotState2 = 1;
        Frames();
        Assert.False(lib.slot1);
        Assert.True(lib.slot2);
        Assert.Equal(7, PlayerPrefs.GetInt("i2"));
        Assert.Equal(1, PlayerPrefs.GetInt("s2"));
    }

    [Fact]
    public void ErrorsShowForThirtyFixedFrames()
    {
        PastGuards();
        // Both error signs stay on through 30 frames and go off on the 31st.
        lib.isUpError = true;
        lib.isDownError = true;
        Frames(30);
        Assert.True(lib.upError.activeSelf);
        Assert.True(lib.downError.activeSelf);
        Frames();
        Assert.False(lib.upError.activeSelf);
        Assert.False(lib.downError.activeSelf);
    }

    [Fact]
    public void SaveAndLoadKeepTheSlots()
    {
        PastGuards();
        // Save and Load round-trip slot three's item and state after they are zeroed in between.
        lib.item3 = 3;
        lib.SlotState3 = 1;
        lib.Save();
        lib.item3 = 0;
        lib.SlotState3 = 0;
        lib.Load();
        Assert.Equal(3, lib.item3);
        Assert.Equal(1, lib.SlotState3);
    }

    [Fact]
    public void PickingUpFillsSlotOneThenSlotTwoThenShowsTheDownError()
    {
        PastGuards();
        var pickup = Get<ItemPickup>();
        // Item type 4 goes to slot one with state 1, and the picked object moves to nullPos at (0,
        // -50) with the impact sound. After a frame, the next pickup fills slot two. A third
        // pickup, with both slots full, raises isDownError.
        pickup.itemtyp = 4;
        Move("item", 3);
        Move("nullPos", 0, -50);
        pickup.pickup();
        Assert.Equal(4, lib.item1);
        Assert.Equal(1, lib.SlotState1);
        Assert.Equal(new Vector3(0, -50, 0), pickup.item.transform.position);
        Assert.Contains("sound impact on ItemPickup", Output);
        Frames();
        pickup.pickup();
        Assert.Equal(4, lib.item2);
        Frames();
        pickup.pickup();
        Assert.True(lib.isDownError);
    }

    [Fact]
    public void TheOmniCardGivesItsAchievementOnce()
    {
        PastGuards();
        var pickup = Get<ItemPickup>();
        // Picking up type 6 sets achievement progress[3] to 1 with the message and its sound. A
        // second pickup of that type lands in slot two but leaves progress at 1. Splitting Output
        // on the sound name gives 2 pieces, so the sound played exactly once.
        pickup.itemtyp = 6;
        pickup.pickup();
        Assert.Equal(1, pickup.achiv.progress[3]);
        Assert.Equal("Achieved achievement!", pickup.mind.mindText.text);
        Assert.True(pickup.mind.isAct);
        Frames();
        pickup.pickup();
        Assert.Equal(6, lib.item2);
        Assert.Equal(1, pickup.achiv.progress[3]);
        Assert.Equal(2, Output.Split("sound AchievementSound").Length);
    }

    [Fact]
    public void AchievementsAreStillThereAfterARelaunch()
    {
        // The achievement earned before reloading main shows as 1 in the achievements panel
        // afterwards.
        PastGuards();
        var pickup = Get<ItemPickup>();
        pickup.itemtyp = 6;
        pickup.pickup();
        Frames();
        Host.Load("main");
        Frames();
        Get<MainMenu>().ShowAchievements();
        Assert.Equal("1", Get<achiv>().values[3].text);
    }

    [Fact]
    public void HeadupFillsSlotThreeElseShowsTheUpError()
    {
        PastGuards();
        var pickup = Get<headup>();
        // Type 5 goes to slot three with state 1. A second pickup, with slot three taken, raises
        // isUpError.
        pickup.itemtyp = 5;
        pickup.pickup();
        Assert.Equal(5, lib.item3);
        Assert.Equal(1, lib.SlotState3);
        Frames();
        pickup.pickup();
        Assert.True(lib.isUpError);
    }

    [Fact]
    public void SlotViewsShowTheHeldItemOnly()
    {
        PastGuards();
        // Each view is tested with the other disabled. Slot one holding 9 shows item[9] and hides
        // item[0]; slot two holding 3 shows item[3] and hides item[9].
        var first = Get<ItemSlotView>();
        var second = Get<slot2>();
        second.enabled = false;
        lib.item1 = 9;
        Frames();
        Assert.True(first.item[9].activeSelf);
        Assert.False(first.item[0].activeSelf);
        first.enabled = false;
        second.enabled = true;
        lib.item2 = 3;
        Frames();
        Assert.True(second.item[3].activeSelf);
        Assert.False(second.item[9].activeSelf);
    }

    [Fact]
    public void SlotThreeShowsItsHudOrInventoryIconsAndScp1499ByDimension()
    {
        PastGuards();
        var view = Get<slot3>();
        // Slot three holding 5 shows InventoryIcon6 and hides item6, and with isHud on, item5 is
        // shown again. Holding 6 with isPd 2 shows item6 and Item1499Active and hides
        // InventoryIcon6 and itm1499out. isPd 0 swaps the two 1499 objects back.
        lib.item3 = 5;
        Frames();
        Assert.True(view.InventoryIcon6.activeSelf);
        Assert.False(view.item6.activeSelf);
        view.isHud = true;
        view.item5.SetActive(false);
        Frames();
        Assert.True(view.item5.activeSelf);
        view.isHud = false;
        lib.item3 = 6;
        view.stats.isPd = 2;
        view.Item1499Active.SetActive(false);
        Frames();
        Assert.True(view.item6.activeSelf);
        Assert.False(view.InventoryIcon6.activeSelf);
        Assert.True(view.Item1499Active.activeSelf);
        Assert.False(view.itm1499out.activeSelf);
        view.stats.isPd = 0;
        Frames();
        Assert.False(view.Item1499Active.activeSelf);
        Assert.True(view.itm1499out.activeSelf);
    }
}

public class DropTests : Scene
{
    InventoryState lib => Get<InventoryState>();

    [Fact]
    public void AShortPressDropsTheHeldItemAtDroppos()
    {
        // Down then Up with no frame between is a short press. The card2 object moves to droppos
        // (6, 1), slot one empties with state 0, and the impact sound plays.
        PastGuards();
        var dropper = Get<ItemDropper>();
        lib.item1 = 2;
        lib.SlotState1 = 1;
        Move("droppos", 6, 1);
        dropper.Down();
        dropper.Up();
        Frames();
        Assert.Equal(new Vector3(6, 1, 0), dropper.card2.position);
        Assert.Equal(0, lib.item1);
        Assert.Equal(0, lib.SlotState1);
        Assert.Contains("sound impact on ItemDropper", Output);
    }

    [Theory]
    [InlineData(8, 0, "Good coffee")]
    [InlineData(9, 100, "That's better!")]
    [InlineData(10, 5, "Cool water")]
    [InlineData(11, 110, "I feel great!")]
    public void HoldingUsesTheHeldItem(int item, float heal, string message)
    {
        // A hold is Down plus eleven frames. It uses the item, adds to hp from 100 and shows the
        // item's message. Worked: item 9 adds 100 for 200, item 11 adds 110 for 210, item 10 adds
        // 5 and item 8 adds none. Each empties slot one.
        PastGuards();
        var dropper = Get<ItemDropper>();
        lib.item1 = item;
        lib.SlotState1 = 1;
        dropper.Down();
        Frames(11);
        dropper.Up();
        Frames();
        Assert.Equal(100 + heal, dropper.stats.hp);
        Assert.Equal(message, dropper.mind.mindText.text);
        Assert.True(dropper.mind.isAct);
        Assert.Equal(0, lib.item1);
    }

    [Fact]
    public void InThePocketDimensionHoldingDoesNotUseTheItem()
    {
        PastGuards();
        var dropper = Get<ItemDropper>();
        // With isPd 3 the eleven-frame hold uses nothing: slot one keeps 9 and hp stays at 100.
        dropper.stats.isPd = 3;
        lib.item1 = 9;
        lib.SlotState1 = 1;
        dropper.Down();
        Frames(11);
        Assert.Equal(9, lib.item1);
        Assert.Equal(100, dropper.stats.hp);
    }

    [Fact]
    public void SlotTwoDropsAndUsesItsItem()
    {
        PastGuards();
        var dropper = Get<DROP2>();
        // Slot two works the same way. A short press puts the hand object at droppos and empties
        // the slot, and a hold on item 10 adds 5 hp for 105.
        lib.item2 = 12;
        lib.SlotState2 = 1;
        Move("droppos", 6, 1);
        dropper.Down();
        dropper.Up();
        Frames();
        Assert.Equal(new Vector3(6, 1, 0), dropper.hand.position);
        Assert.Equal(0, lib.item2);
        lib.item2 = 10;
        dropper.Down();
        Frames(11);
        Assert.Equal(105, dropper.stats.hp);
        Assert.Equal(0, lib.item2);
    }

    [Fact]
    public void HoldingNightVisionTogglesIt()
    {
        PastGuards();
        var dropper = Get<drop3>();
        // A hold on slot three's item 3 switches NightVision on with the nvon sound, and a second
        // hold switches it off. The item stays in the slot throughout.
        lib.item3 = 3;
        dropper.Down();
        Frames(11);
        dropper.Up();
        Assert.True(dropper.NightVision.isAct);
        Assert.Contains("sound nvon on drop3", Output);
        dropper.Down();
        Frames(11);
        dropper.Up();
        Assert.False(dropper.NightVision.isAct);
        Assert.Equal(3, lib.item3);
    }

    [Fact]
    public void HoldingScp1499EntersItsDimensionAndHoldingAgainLeaves()
    {
        PastGuards();
        var dropper = Get<drop3>();
        // Holding item 6 sets isPd to 2 and moves the player from (3, 4) to
        // PocketDimensionPosition (50, 60). A second hold sets isPd to 0 and returns him to (3,
        // 4).
        lib.item3 = 6;
        Move("Player", 3, 4);
        Move("PocketDimensionPosition", 50, 60);
        dropper.Down();
        Frames(11);
        dropper.Up();
        Assert.Equal(2, dropper.stats.isPd);
        Assert.Equal(new Vector3(50, 60, 0), dropper.Scp1499Control.Player.position);
        dropper.Down();
        Frames(11);
        dropper.Up();
        Assert.Equal(0, dropper.stats.isPd);
        Assert.Equal(new Vector3(3, 4, 0), dropper.Scp1499Control.Player.position);
    }

    [Fact]
    public void DroppingScp1499InsideItsDimensionLeavesItFirst()
    {
        PastGuards();
        var dropper = Get<drop3>();
        lib.item3 = 6;
        // A short press on item 6 while isPd is 2 first leaves the dimension (isPd 0). It then
        // drops the scp1499 object at droppos and empties slot three.
        dropper.stats.isPd = 2;
        Move("droppos", 6, 1);
        dropper.Down();
        dropper.Up();
        Frames();
        Assert.Equal(0, dropper.stats.isPd);
        Assert.Equal(new Vector3(6, 1, 0), dropper.scp1499.position);
        Assert.Equal(0, lib.item3);
    }
}

public class ItemTests : Scene
{
    [Fact]
    public void LootFollowsDropposAndNightVisionShowsBothLightsWhileOn()
    {
        // After one frame lootpos stands at droppos, and both night lights follow isAct on and
        // off.
        var goggles = Get<NightVision>();
        Move("droppos", 2, 3);
        goggles.isAct = true;
        goggles.nightL.SetActive(false);
        goggles.nightR.SetActive(false);
        Frames();
        Assert.Equal(new Vector3(2, 3, 0), Get<lootpos>().transform.position);
        Assert.True(goggles.nightL.activeSelf);
        Assert.True(goggles.nightR.activeSelf);
        goggles.isAct = false;
        Frames();
        Assert.False(goggles.nightL.activeSelf);
        Assert.False(goggles.nightR.activeSelf);
    }

    [Fact]
    public void ButtonsShowWhileThePlayerIsInside()
    {
        var zone = Get<disup>();
        // Only the ply tag shows the buttons. An mtf entry leaves butt hidden, a ply entry shows
        // butt and butt1, and a ply exit hides them.
        Send("disup", "OnTriggerEnter2D", "mtf");
        Frames();
        Assert.False(zone.butt.activeSelf);
        Send("disup", "OnTriggerEnter2D", "ply");
        Frames();
        Assert.True(zone.butt.activeSelf);
        Assert.True(zone.butt1.activeSelf);
        Send("disup", "OnTriggerExit2D", "ply");
        Frames();
        Assert.False(zone.butt.activeSelf);
    }

    [Fact]
    public void ItemPositionIsSavedUnderItsNumberAfterTwentyFrames()
    {
        PastGuards();
        var item = Get<itemsSave>();
        // The position is written under keys with num appended (posX3 and so on) by the 20th
        // frame, while it is still 0. it becomes 1 on the 21st frame.
        item.num = 3;
        Move("itemsSave", 1, 2, 3);
        Frames(20);
        Assert.Equal(0, PlayerPrefs.GetInt("it"));
        Assert.Equal(1, PlayerPrefs.GetFloat("posX3"));
        Assert.Equal(2, PlayerPrefs.GetFloat("posY3"));
        Assert.Equal(3, PlayerPrefs.GetFloat("posZ3"));
        Frames();
        Assert.Equal(1, PlayerPrefs.GetInt("it"));
    }

    [Fact]
    public void StartPutsTheItemBackOrAtItsNullObject()
    {
        // With dtyp 2, it 1 and posX3 4 saved, an item numbered 3 starts at (4, 0, 0). After
        // reloading with num 5, the item starts at nullObj (9, 9) instead.
        PlayerPrefs.SetInt("dtyp", 2);
        PlayerPrefs.SetInt("it", 1);
        PlayerPrefs.SetFloat("posX3", 4);
        Get<itemsSave>().num = 3;
        Frames();
        Assert.Equal(new Vector3(4, 0, 0), Get<itemsSave>().transform.position);
        Host.Load("main");
        Get<itemsSave>().num = 5;
        Move("nullObj", 9, 9);
        Move("itemsSave", 1);
        Frames();
        Assert.Equal(new Vector3(9, 9, 0), Get<itemsSave>().transform.position);
    }

    [Fact]
    public void SaveLoadAndReset()
    {
        PastGuards();
        var item = Get<itemsSave>();
        // Save and Load round-trip the position under num 7, and Reset sends the item to nullObj.
        item.num = 7;
        Move("itemsSave", 1, 2, 3);
        item.Save();
        Move("itemsSave", 0);
        item.Load();
        Assert.Equal(new Vector3(1, 2, 3), item.transform.position);
        Move("nullObj", 9, 9);
        item.Reset();
        Assert.Equal(new Vector3(9, 9, 0), item.transform.position);
    }

    [Fact]
    public void AMessageShowsForEightyFixedFrames()
    {
        var message = Get<MessageDisplay>();
        // A message stays on through 79 frames and is hidden on the 80th.
        message.texted();
        Frames(79);
        Assert.True(message.mindTxt.activeSelf);
        Frames();
        Assert.False(message.mindTxt.activeSelf);
    }
}
