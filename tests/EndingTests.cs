/*
 * Covers how a round ends and what the end screen does, plus the random room layouts and a few
 * animation helpers. EndScreenController picks its panels from EndingType, resets the round when
 * shown and hands over to the menu. ending, endbshoot and endbfinal each lead into it by setting
 * EndingType and switching the end screen on. Room tests place markers with Move, set the variant
 * numbers directly, and check where objects land and what is saved. Scripts are driven by stepping
 * frames or by sending trigger and mouse messages by name.
 */
using UnityEngine;
using Xunit;

public class EndScreenTests : Scene
{
    EndScreenController end => Get<EndScreenController>();

    [Fact]
    public void TheEndingTypePicksItsPanels()
    {
        Frames();
        // EndingType 2 shows Panel3Part1, one panel number above the type. It hides the panels of
        // other endings, such as Panel4Part3, even when they were switched on beforehand.
        end.EndingType = 2;
        end.Panel4Part3.SetActive(true);
        Frames();
        Assert.True(end.Panel3Part1.activeSelf);
        Assert.False(end.Panel1Part1.activeSelf);
        Assert.False(end.Panel4Part3.activeSelf);
    }

    [Fact]
    public void AnActiveEndScreenShowsTheEndingAndResetsTheRound()
    {
        PastGuards();
        // Showing the screen for ending 1 with rdc off sets the title and outcome text and refills
        // hp from 40 to 100. It also empties slot one, writes 0 under dtyp, shows PanelSet1 and
        // turns rdc back on.
        end.lib.item1 = 4;
        end.stats.hp = 40;
        end.EndingType = 1;
        end.Scp079Ai.rdc = false;
        end.isAct = true;
        Frames();
        Assert.Equal("Contract with SCP-079", end.TitleText.text);
        Assert.Equal("You escaped. You were met by the guards.", end.OutcomeText.text);
        Assert.Equal(100, end.stats.hp);
        Assert.Equal(0, end.lib.item1);
        Assert.Equal(0, PlayerPrefs.GetInt("dtyp"));
        Assert.True(end.PanelSet1.activeSelf);
        Assert.True(end.Scp079Ai.rdc);
    }

    [Fact]
    public void SelectingAScreenSelectsItAloneAndAgainClearsIt()
    {
        // Screen selection is exclusive: choosing one clears the other two. Choosing the selected
        // one again clears it, leaving none selected.
        end.SelectScreen1();
        Assert.True(end.ScreenSelected1);
        end.SelectScreen3();
        Assert.True(end.ScreenSelected3);
        Assert.False(end.ScreenSelected1);
        end.SelectScreen2();
        Assert.True(end.ScreenSelected2);
        Assert.False(end.ScreenSelected3);
        end.SelectScreen2();
        Assert.False(end.ScreenSelected2);
    }

    [Fact]
    public void ProceedingShowsTheMenuWithAPointAboveEasy()
    {
        Frames();
        // At Complexity 2, scpPointUI shows after two frames, and proceeding moves from the end
        // screen to the menu and adds one scpPoint. At Complexity 1, proceeding adds nothing and
        // the UI is hidden, so the count stays at 1.
        end.menu.Complexity = 2;
        Frames(2);
        Assert.True(end.scpPointUI.activeSelf);
        end.isAct = true;
        end.ProceedToNextRound();
        Assert.True(end.menu.isAct);
        Assert.False(end.isAct);
        Assert.Equal(1, end.menu.scpPoints);
        end.menu.Complexity = 1;
        Frames(2);
        end.ProceedToNextRound();
        Assert.Equal(1, end.menu.scpPoints);
        Assert.False(end.scpPointUI.activeSelf);
    }
}

public class EndingTests : Scene
{
    ending escape => Get<ending>();

    [Theory]
    [InlineData(0, "shoot")]
    [InlineData(1, "FoundSound")]
    public void AnEscapeEndsWithin5OfTheExitDoor(int type, string sound)
    {
        PastGuards();
        // Runs for EndType 0 and 1. At x 20 the escape stays pending. At x 3 it ends: isEnd
        // clears, the end screen shows with the same EndingType, the type's sound plays and the
        // MTF run stops. After a reload, isEnd is read back as false.
        escape.isEnd = true;
        escape.EndType = type;
        escape.mtfanim.StartRunning();
        Move("PlayerTransform", 20);
        Frames();
        Assert.False(escape.end.isAct);
        Move("PlayerTransform", 3);
        Frames();
        Assert.False(escape.isEnd);
        Assert.True(escape.end.isAct);
        Assert.Contains("sound " + sound + " on ending", Output);
        Assert.Equal(type, escape.end.EndingType);
        Assert.False(Parameter(escape.mtfanim, "isGo"));
        Frames();
        Host.Load("main");
        Frames();
        Assert.False(escape.isEnd);
    }

    [Fact]
    public void EscapeWithScp1499SoundsTheAlarmAndExplodesAfter2200FixedFrames()
    {
        PastGuards();
        // EndType 2 with slot three holding 6 is timed. After 2199 frames the alarm is on and
        // there is no end yet. Frame 2200 plays the explosion, shows ending 2 and switches the
        // alarm off.
        escape.isEnd = true;
        escape.EndType = 2;
        escape.lib.item3 = 6;
        Frames(2199);
        Assert.True(escape.alarm.activeSelf);
        Assert.False(escape.end.isAct);
        Frames();
        Assert.Contains("sound explotion on ending", Output);
        Assert.True(escape.end.isAct);
        Assert.Equal(2, escape.end.EndingType);
        Assert.False(escape.alarm.activeSelf);
    }

    [Fact]
    public void AnEscapeUnderWayIsReadBack()
    {
        Frames();
        // Setting an escape and stepping one frame is enough for isEnd and EndType 2 to survive a
        // reload of main.
        escape.isEnd = true;
        escape.EndType = 2;
        Frames();
        Host.Load("main");
        Frames();
        Assert.True(escape.isEnd);
        Assert.Equal(2, escape.EndType);
    }

    [Fact]
    public void GuardsAtTheExitShootThePlayerLessInArmourAndNotInTheHazmatSuit()
    {
        PastGuards();
        var guards = Get<endbshoot>();
        // Each 15 frames in the trigger costs one shot. Bare, hp goes from 100 to 91 (9 points);
        // with slot three at 4 it goes from 91 to 86 (5 points); with slot three at 5 there is no
        // loss.
        Send("endbshoot", "OnTriggerEnter2D", "ply");
        Frames(15);
        Assert.Equal(91, guards.stats.hp);
        Assert.Contains("sound impact on endbshoot", Output);
        guards.lib.item3 = 4;
        Frames(15);
        Assert.Equal(86, guards.stats.hp);
        guards.lib.item3 = 5;
        Frames(15);
        Assert.Equal(86, guards.stats.hp);
    }

    [Fact]
    public void BelowSixHpTheShotEndsTheGame()
    {
        PastGuards();
        var guards = Get<endbshoot>();
        // At hp 5 the next shot ends the game as ending 0, replacing the EndingType 3 set
        // beforehand.
        guards.end.EndingType = 3;
        guards.stats.hp = 5;
        Send("endbshoot", "OnTriggerEnter2D", "ply");
        Frames(15);
        Assert.True(guards.end.isAct);
        Assert.Equal(0, guards.end.EndingType);
    }

    [Fact]
    public void TheHelicopterShowsWhileInReachAndEndsTheGameWhenTapped()
    {
        PastGuards();
        var helicopter = Get<endbfinal>();
        // A tap before the player enters does nothing. Entering the trigger shows the sprite. A
        // tap then ends the game as ending 3 with the helic sound, and leaving the trigger hides
        // the sprite again.
        helicopter.sprite.enabled = false;
        Send("endbfinal", "OnMouseDown");
        Assert.False(helicopter.ending.end.isAct);
        Send("endbfinal", "OnTriggerEnter2D", "ply");
        Assert.True(helicopter.sprite.enabled);
        Send("endbfinal", "OnMouseDown");
        Assert.True(helicopter.ending.end.isAct);
        Assert.Equal(3, helicopter.ending.end.EndingType);
        Assert.Contains("sound helic on endbfinal", Output);
        Send("endbfinal", "OnTriggerExit2D", "ply");
        Assert.False(helicopter.sprite.enabled);
    }
}

public class RoomTests : Scene
{
    [Fact]
    public void RoomObjectsStandAtTheChosenVariant()
    {
        Frames();
        // The two other room scripts are disabled so only rndRoom places objects. With possNum 1
        // and rnd 1, each scp895 object moves to index 1 of its marker list: o1 to poss1[1] at x 3
        // and o4 to poss4[1] at x 4. rnd is saved under rndR1.
        Get<rndRoom1>().enabled = false;
        Get<rndRoom2>().enabled = false;
        var room = Get<rndRoom>();
        room.possNum = 1;
        room.rnd = 1;
        Move("poss1[1]", 3);
        Move("poss4[1]", 4);
        Frames();
        Assert.Equal(new Vector3(3, 0, 0), room.scp895o1.transform.position);
        Assert.Equal(new Vector3(4, 0, 0), room.scp895o4.transform.position);
        Assert.Equal(1, PlayerPrefs.GetInt("rndR1"));
    }

    [Theory]
    [InlineData(typeof(rndRoom1), typeof(rndRoom2))]
    [InlineData(typeof(rndRoom2), typeof(rndRoom1))]
    public void TheWallIsHiddenAtWallNum(System.Type tested, System.Type other)
    {
        Frames();
        // Runs with each of rndRoom1 and rndRoom2 as the tested script and the other disabled. An
        // rnd equal to wallNum (2) hides the wall, and any other rnd (1) shows it.
        Host.Script(other).enabled = false;
        dynamic room = Host.Script(tested);
        room.wallNum = 2;
        room.rnd = 2;
        Frames();
        Assert.False(room.wall.activeSelf);
        room.rnd = 1;
        Frames();
        Assert.True(room.wall.activeSelf);
    }

    [Fact]
    public void CrossAndEndoObjectsFollowTheirVariants()
    {
        Frames();
        var end = Get<rndEnd>();
        // Markers sit at possc1[1] = 1, possc1[2] = 2 and poss2[1] = 5. With rndR.rnd 1 and both
        // variants 1, CrossObject1 sits at possc1[1] and endo2 at poss2[1]. rndR.rnd 0 sends
        // CrossObject1 to the origin, and CrossVariant 2 then puts it at possc1[2]. EndoVariant 0
        // returns it to the origin, so its place depends on all three values.
        Move("possc1[1]", 1);
        Move("possc1[2]", 2);
        Move("poss2[1]", 5);
        end.rndR.rnd = 1;
        end.CrossVariant = 1;
        end.EndoVariant = 1;
        Frames();
        Assert.Equal(new Vector3(1, 0, 0), end.CrossObject1.transform.position);
        Assert.Equal(new Vector3(5, 0, 0), end.endo2.transform.position);
        end.rndR.rnd = 0;
        Frames();
        Assert.Equal(new Vector3(0, 0, 0), end.CrossObject1.transform.position);
        end.CrossVariant = 2;
        Frames();
        Assert.Equal(new Vector3(2, 0, 0), end.CrossObject1.transform.position);
        end.EndoVariant = 0;
        Frames();
        Assert.Equal(new Vector3(0, 0, 0), end.CrossObject1.transform.position);
    }

    [Fact]
    public void VariantsAreSavedAndReadBackAndSaveLoadKeepThem()
    {
        Frames();
        // Values set before a frame are saved and read back after reloading main. Save followed by
        // Load restores them after they are zeroed by hand.
        Get<rndRoom2>().enabled = false;
        Get<rndRoom1>().rnd = 2;
        Get<rndEnd>().EndoVariant = 1;
        Frames();
        Host.Load("main");
        Frames();
        var room = Get<rndRoom1>();
        var end = Get<rndEnd>();
        Assert.Equal(2, room.rnd);
        Assert.Equal(1, end.EndoVariant);
        room.Save();
        end.Save();
        room.rnd = 0;
        end.EndoVariant = 0;
        room.Load();
        end.Load();
        Assert.Equal(2, room.rnd);
        Assert.Equal(1, end.EndoVariant);
    }
}

public class AnimationTests : Scene
{
    [Fact]
    public void HelpersSetTheirAnimatorsParameterOrState()
    {
        // Each helper sets one animator bool: isAdd, isCl for SCP-106 and the shutter, and isGo
        // for the MTF. After the last call in each group the animator is in state Roll.
        Get<fastAnim>().isAnim();
        Assert.True(Parameter(Get<fastAnim>(), "isAdd"));
        var scp106 = Get<anim106>();
        scp106.true106();
        Assert.True(Parameter(scp106, "isCl"));
        scp106.false106();
        Assert.False(Parameter(scp106, "isCl"));
        scp106.roll();
        Assert.Equal("Roll", scp106.GetComponent<Animator>().state);
        var mtf = Get<mtfanim>();
        mtf.StartRunning();
        Assert.True(Parameter(mtf, "isGo"));
        mtf.StopRunning();
        Assert.False(Parameter(mtf, "isGo"));
        Assert.Equal("Roll", mtf.GetComponent<Animator>().state);
        var shutter = Get<ScreenShutter>();
        shutter.Close();
        Assert.True(Parameter(shutter, "isCl"));
        shutter.Open();
        Assert.False(Parameter(shutter, "isCl"));
        Assert.Equal("Roll", shutter.GetComponent<Animator>().state);
    }
}
