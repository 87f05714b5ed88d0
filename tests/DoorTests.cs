/*
 * Tests for the doors, run through the shared Scene fixture: Get fetches a script, Move places
 * markers along x, Frames steps time, Send delivers trigger messages by name, and Output collects
 * the printed sound lines. Door tests cover clicks, key-card levels, the start door, range and
 * room checks, access lights, the player-behind-door flag, SCP-173 and trigger openings, and the
 * readings in DistanceMonitor. ExitDoorTests drive the exit door with trigger messages and Down.
 * DeviceToggleTests cover the remote-door-control switch, its timed message and its saved setting.
 */
using UnityEngine;
using Xunit;

public class DoorTests : Scene
{
    /// <summary>
    /// Expression-bodied, so Get is called again on every use rather than the Door being held
    /// across frames or reloads.
    /// </summary>
    Door door => Get<Door>();

    [Fact]
    public void AClickNearbyOpensAndClosesAPlainDoor()
    {
        // Each click flips togg and the animator's isopen parameter and plays an open or close
        // sound, so two clicks leave the door closed again.
        PastGuards();
        door.click();
        Assert.True(door.togg);
        Assert.True(Parameter(door, "isopen"));
        Assert.Contains("sound open on Door", Output);
        door.click();
        Assert.False(door.togg);
        Assert.False(Parameter(door, "isopen"));
        Assert.Contains("sound close on Door", Output);
    }

    [Fact]
    public void ACardDoorOpensOnlyForACardOfItsLevelInSlotOneOrTwo()
    {
        PastGuards();
        door.card = true;
        door.CardLevel = 3;
        // Worked case for a level 3 card door: values 2 and 8 in slots one and two are refused
        // with the card message and DeniedSound. Changing slot two to 4 lets the next click open
        // it.
        door.lib.item1 = 2;
        door.lib.item2 = 8;
        door.click();
        Assert.False(door.togg);
        Assert.Equal("My card does not fit!", door.mind.mindText.text);
        Assert.True(door.mind.isAct);
        Assert.Contains("sound DeniedSound on Door", Output);
        door.lib.item2 = 4;
        door.click();
        Assert.True(door.togg);
    }

    [Fact]
    public void TheStartDoorDoesNotWorkWhileTheSquadIsActive()
    {
        PastGuards();
        // With isStart set, an active MtfState blocks the click and shows the does-not-work
        // message. Clearing isAct lets the same click open the door.
        door.isStart = true;
        door.MtfState.isAct = true;
        door.click();
        Assert.False(door.togg);
        Assert.Equal("Does not work", door.mind.mindText.text);
        door.MtfState.isAct = false;
        door.click();
        Assert.True(door.togg);
    }

    [Fact]
    public void NothingHappensFarAwayOrInAnotherRoom()
    {
        PastGuards();
        // At x 6 the click is ignored. Back at 0 it is still ignored once RoomPlace.num is 1, so
        // both distance and room must match. A frame is stepped after each Move before clicking.
        Move("PlayerTransform", 6);
        Frames();
        door.click();
        Assert.False(door.togg);
        Move("PlayerTransform", 0);
        Frames();
        door.RoomPlace.num = 1;
        door.click();
        Assert.False(door.togg);
    }

    [Fact]
    public void AccessLightsShowWithGlowOn()
    {
        PastGuards();
        // Glow is on at start, so a plain door lights AccessOn1. Making it a level 2 card door
        // lights AccessDenied2 instead, and turning glow off hides that light two frames later.
        Frames();
        Assert.True(door.AccessOn1.activeSelf);
        Assert.False(door.AccessDenied1.activeSelf);
        door.card = true;
        door.CardLevel = 2;
        Frames();
        Assert.True(door.AccessDenied2.activeSelf);
        Assert.False(door.AccessOn2.activeSelf);
        Get<LanguageSettings>().ToggleGlow();
        Frames(2);
        Assert.False(door.AccessDenied2.activeSelf);
    }

    [Fact]
    public void ThePlayerIsBehindDoorsWhileTheClosedDoorStandsBetweenHimAndScp173()
    {
        PastGuards();
        // Layout on x: door sides at -2 and 2, SCP-173 at 6 and the player at -1. The closed door
        // stands between them, so isDoors is set; opening the door clears the flag on the next
        // frame.
        Move("LeftPoint", -2);
        Move("RightPoint", 2);
        Move("SCP173", 6);
        Move("PlayerTransform", -1);
        Frames(2);
        Assert.True(door.PlayerState.isDoors);
        door.click();
        Frames();
        Assert.False(door.PlayerState.isDoors);
    }

    [Fact]
    public void Scp173CloseToTheDoorOpensIt()
    {
        PastGuards();
        Move("LeftPoint", -2);
        // SCP-173 at -1 is one unit from the left side at -2. The door opens by itself within two
        // frames and plays both the open173 and Scp079Sound clips.
        Move("SCP173", -1);
        Frames(2);
        Assert.True(door.togg);
        Assert.Contains("sound open173 on Door", Output);
        Assert.Contains("sound Scp079Sound on Door", Output);
    }

    [Theory]
    [InlineData("mtf", true)]
    [InlineData("049", true)]
    [InlineData("ply", false)]
    public void GuardsAndScp049OpenTheDoorOnTheirWay(string tag, bool opens)
    {
        // The trigger tag decides: mtf and 049 open the door on entry, and ply does not.
        PastGuards();
        Send("Door", "OnTriggerEnter2D", tag);
        Assert.Equal(opens, door.togg);
    }

    [Fact]
    public void DistancesToTheDoorSidesAreMeasuredInThePlayersRoomWithin13()
    {
        PastGuards();
        var distances = Get<DistanceMonitor>();
        // Worked distances with sides at -2 and 2, SCP-173 at 5 and the player at 1: left to door
        // 1-(-2)=3, right to door 2-1=1, left to 173 5-(-2)=7, right to 173 5-2=3. With the player
        // at 14, past 13, the readings drop to 0.
        Move("LeftPoint", -2);
        Move("RightPoint", 2);
        Move("SCP173", 5);
        Move("PlayerTransform", 1);
        Frames();
        Assert.Equal(3, distances.DistanceLeftToDoor);
        Assert.Equal(1, distances.DistanceRightToDoor);
        Assert.Equal(7, distances.DistanceLeftTo173);
        Assert.Equal(3, distances.DistanceRightTo173);
        Move("PlayerTransform", 14);
        Frames();
        Assert.Equal(0, distances.DistanceLeftToDoor);
        Assert.Equal(0, distances.DistanceRightTo173);
    }
}

public class ExitDoorTests : Scene
{
    doorb exit => Get<doorb>();

    [Fact]
    public void ThePlayerWithTheHandIsAcceptedAndLeaves()
    {
        // Slot two holding 12 makes the exit accept the player. Down then moves him to the pos
        // marker at (30, 2) with the helic sound, and leaving the trigger hides both accept and
        // denite.
        PastGuards();
        exit.lib.item2 = 12;
        Move("pos", 30, 2);
        Send("doorb", "OnTriggerEnter2D", "ply");
        Assert.True(exit.accept.activeSelf);
        Assert.False(exit.denite.activeSelf);
        exit.Down();
        Assert.Equal(new Vector3(30, 2, 0), exit.PlayerTransform.position);
        Assert.Contains("sound helic on doorb", Output);
        Send("doorb", "OnTriggerExit2D", "ply");
        Assert.False(exit.accept.activeSelf);
        Assert.False(exit.denite.activeSelf);
    }

    [Fact]
    public void WithoutTheHandThePlayerIsDenied()
    {
        PastGuards();
        // With slot two empty the denite sign shows, and Down leaves the player at the origin.
        Move("pos", 30, 2);
        Send("doorb", "OnTriggerEnter2D", "ply");
        Assert.True(exit.denite.activeSelf);
        Assert.False(exit.accept.activeSelf);
        exit.Down();
        Assert.Equal(new Vector3(0, 0, 0), exit.PlayerTransform.position);
    }
}

public class DeviceToggleTests : Scene
{
    DeviceToggle device => Get<DeviceToggle>();

    [Fact]
    public void ToggleFlipsRemoteDoorControlWithAMessageFor50Frames()
    {
        // The first frame leaves rdc on. Toggle flips rdc and sets the message text at once. The
        // indicators and txt follow on the next frame, and txt is gone once 50 frames have passed
        // in all (1 + 49).
        Frames();
        Assert.True(device.SecurityComputer.rdc);
        device.txt.SetActive(false);
        device.toggle();
        Assert.False(device.SecurityComputer.rdc);
        Assert.Equal("Turned off", device.mind.text);
        Frames();
        Assert.True(device.off.activeSelf);
        Assert.False(device.OnIndicator.activeSelf);
        Assert.True(device.txt.activeSelf);
        Frames(49);
        Assert.False(device.txt.activeSelf);
        // The message follows the current language: after switching to French the turn-on text is
        // French, and after Chinese the turn-off text is Chinese.
        device.lang.SetLanguageFrench();
        device.toggle();
        Assert.Equal("Activé", device.mind.text);
        Assert.True(device.SecurityComputer.rdc);
        device.lang.SetLanguageChinese();
        device.toggle();
        Assert.Equal("已关闭", device.mind.text);
    }

    [Fact]
    public void TheSettingIsSavedAndReadBackAndLoadBringsBackTheSavedOne()
    {
        // One toggle turns rdc off and, after a frame, writes 1 under rdcact; Save copies it to
        // rdcactSave. After reloading main, rdc starts off. A further toggle followed by Load
        // brings back the saved state: rdc off, isAct false and rdcact 1.
        Frames();
        device.toggle();
        Frames();
        Assert.Equal(1, PlayerPrefs.GetInt("rdcact"));
        device.Save();
        Assert.Equal(1, PlayerPrefs.GetInt("rdcactSave"));
        Host.Load("main");
        Frames();
        Assert.False(device.SecurityComputer.rdc);
        device.toggle();
        Frames();
        device.Load();
        Assert.False(device.SecurityComputer.rdc);
        Assert.False(device.isAct);
        Assert.Equal(1, device.rdcact);
    }
}
