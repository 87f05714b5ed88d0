/*
 * Tests for the player's side of the scene: death and reset, screen effects driven by stats,
 * pocket dimension doors and room, movement controls, blinking and the camera. Timings are checked
 * by running frames to one short of the expected event and then one more. Asserts read script
 * fields, Animator parameters, PlayerPrefs or the captured console Output.
 */
using System;
using UnityEngine;
using Xunit;

public class DeathTests : Scene
{
    ResetHandler death => Get<ResetHandler>();

    [Fact]
    public void DeathResetsTheRoundUntilNextShowsTheMenu()
    {
        // PastGuards writes dtyp 2, and the death below writes 0 to the same preference.
        PastGuards();
        death.lib.item1 = 4;
        death.lib.SlotState1 = 1;
        // hp 0 triggers the round reset within two frames: hp returns to 100, item1 is cleared,
        // the death panels appear and the Console body leaves physics.
        death.stats.hp = 0;
        Frames(2);
        Assert.True(death.isAct);
        Assert.Equal(100, death.stats.hp);
        Assert.Equal(0, death.lib.item1);
        Assert.True(death.Panel1.activeSelf);
        Assert.True(death.vinetka.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("dtyp"));
        Assert.False(death.Console.GetComponent<Rigidbody2D>().simulated);
        // Next hands over to the menu and hides the death panel.
        death.Next();
        Frames();
        Assert.True(death.menu.isAct);
        Assert.True(death.menu.MenuPanel1.activeSelf);
        Assert.False(death.Panel1.activeSelf);
    }

    [Fact]
    public void LoadingAfterDeathGoesOnPastTheGuards()
    {
        // PastGuards is not called here. Load after the death leaves the handler inactive, with
        // dtyp set to 2.
        Frames();
        death.stats.hp = 0;
        Frames(2);
        death.Load();
        Assert.False(death.isAct);
        Assert.Equal(2, death.PlayerState.dtyp);
    }

    [Fact]
    public void TheDimensionIsSavedAndReadBack()
    {
        Frames();
        // isPd 2 survives a scene reload. A frame after the reload, BackgroundOne is switched back
        // on even though it was turned off.
        Get<stats>().isPd = 2;
        Frames();
        Host.Load("main");
        var room = Get<PocketDimensionRoom>();
        room.BackgroundOne.SetActive(false);
        Frames();
        Assert.Equal(2, Get<stats>().isPd);
        Assert.True(room.BackgroundOne.activeSelf);
    }
}

public class ScreenEffectTests : Scene
{
    EffScreen effects => Get<EffScreen>();

    [Theory]
    [InlineData("isPain", "PainVignette")]
    [InlineData("isRas", "RasVignette")]
    [InlineData("isOtr", "OtrVignette")]
    public void VignettesLast110FixedFrames(string effect, string vignette)
    {
        // The row's method is invoked through Host.Call. The vignette stays on through frame 109,
        // goes off on frame 110, and SafeVignette returns one frame later.
        Host.Call(effects, effect);
        Frames(109);
        Assert.True(Named(vignette).activeSelf);
        Assert.False(effects.SafeVignette.activeSelf);
        Frames();
        Assert.False(Named(vignette).activeSelf);
        Frames();
        Assert.True(effects.SafeVignette.activeSelf);
    }

    [Fact]
    public void NoVignetteStartsOverPain()
    {
        // Once pain is showing, calling the other two leaves IsRas and IsOtr false.
        effects.isPain();
        effects.isRas();
        effects.isOtr();
        Assert.False(effects.IsRas);
        Assert.False(effects.IsOtr);
    }

    [Fact]
    public void TheGlitchRunsFor90FixedFrames()
    {
        // gScript is switched off first so the assert shows isGlitch turning it on. It turns off
        // again on the 90th frame.
        effects.gScript.enabled = false;
        effects.isGlitch();
        Frames(89);
        Assert.True(effects.gScript.enabled);
        Frames();
        Assert.False(effects.gScript.enabled);
    }

    [Fact]
    public void TintFollowsRpAndPainFollowsHp()
    {
        var stats = Get<stats>();
        // With rp 50 and hp 50, the tint alpha is 0.2 and the pain alpha 0.4, to three decimals.
        // rp 150 then sets the tint's green channel to 0.36.
        stats.rp = 50;
        stats.hp = 50;
        Frames();
        Assert.Equal(0.2f, Get<TintOverlay>().GetComponent<SpriteRenderer>().color.a, 3);
        Assert.Equal(0.4f, Get<pain>().GetComponent<SpriteRenderer>().color.a, 3);
        stats.rp = 150;
        Frames();
        Assert.Equal(0.36f, Get<TintOverlay>().GetComponent<SpriteRenderer>().color.g);
    }

    [Fact]
    public void HpOver100FallsByOneEvery20Frames()
    {
        var stats = Get<stats>();
        // hp 150 holds for 19 frames and drops to 149 on the 20th, when the pain colour's blue
        // channel is 0.3.
        stats.hp = 150;
        Frames(19);
        Assert.Equal(150, stats.hp);
        Frames();
        Assert.Equal(149, stats.hp);
        Assert.Equal(0.3f, Get<pain>().GetComponent<SpriteRenderer>().color.b);
    }
}

public class PocketDimensionTests : Scene
{
    pdDoor door => Get<pdDoor>();

    [Fact]
    public void InnerDoorsKillOnOneElseLeadToAnotherRoom()
    {
        Frames();
        // DoorType 1 is checked with three rnd values: 2 sends the player to pdPos2 and the camera
        // to camera5, 3 sends the player to pdPos3, and 1 sets hp and isPd to 0.
        door.DoorType = 1;
        door.stats.isPd = 3;
        Move("pdPos2", 20);
        Move("camera5", 21);
        door.rnd = 2;
        // Both the click message and a direct use() call are checked.
        Send("pdDoor", "OnMouseDown");
        Assert.Equal(new Vector3(20, 0, 0), door.PlayerTransform.position);
        Assert.Equal(new Vector3(21, 0, 0), door.CameraObject.transform.position);
        Move("pdPos3", 30);
        door.rnd = 3;
        door.use();
        Assert.Equal(new Vector3(30, 0, 0), door.PlayerTransform.position);
        door.rnd = 1;
        door.use();
        Assert.Equal(0, door.stats.hp);
        Assert.Equal(0, door.stats.isPd);
    }

    [Fact]
    public void TheWayOutLeadsOutAndTheSecondEscapeGivesTheAchievement()
    {
        Frames();
        // With DoorType 2, rnd 2 or 3 moves the player to exPos and adds one to progress[2]. The
        // sound and message appear only at the second escape, and rnd 1 still sets hp to 0.
        door.DoorType = 2;
        door.stats.isPd = 3;
        Move("exPos", 40);
        door.rnd = 2;
        door.use();
        Assert.Equal(new Vector3(40, 0, 0), door.PlayerTransform.position);
        Assert.Equal(0, door.stats.isPd);
        Assert.Equal(1, door.achiv.progress[2]);
        Assert.DoesNotContain("AchievementSound", Output);
        door.rnd = 3;
        door.use();
        Assert.Equal(2, door.achiv.progress[2]);
        Assert.Contains("sound AchievementSound on pdDoor", Output);
        Assert.Equal("Achieved achievement!", door.mind.mindText.text);
        Assert.True(door.mind.isAct);
        door.rnd = 1;
        door.use();
        Assert.Equal(0, door.stats.hp);
    }

    [Fact]
    public void EnteringScp1499sDimensionMovesThePlayerAndLeavingBringsHimBack()
    {
        Frames();
        var room = Get<PocketDimensionRoom>();
        // PocketDimensionPosition is set to (50,60), and lastPlyPosX/Y hold (3,4) as the place to
        // return to.
        Move("PocketDimensionPosition", 50, 60);
        room.lastPlyPosX = 3;
        room.lastPlyPosY = 4;
        room.BackgroundOne.SetActive(false);
        // Entering turns on glitch and IsRas, sets rp 80, empties the blink meter, sets isPd 2,
        // shows the background, puts the player on the position and the camera at the same x,y
        // with z -94, and saves posXpl as 3.
        room.EnterPocketDimension();
        Assert.True(room.ScreenEffects.glitch);
        Assert.True(room.ScreenEffects.IsRas);
        Assert.Equal(80, room.stats.rp);
        Assert.Equal(0, room.Blinker.todo);
        Assert.Equal(2, room.stats.isPd);
        Assert.True(room.BackgroundOne.activeSelf);
        Assert.Equal(new Vector3(50, 60, 0), room.Player.position);
        Assert.Equal(new Vector3(50, 60, -94), room.Camera.position);
        Assert.Equal(3, PlayerPrefs.GetFloat("posXpl"));
        // Exit puts player and camera back at (3,4) and clears isPd. setNill then places
        // BackgroundTwo at (3,4,184).
        room.ExitPocketDimension();
        Assert.Equal(new Vector3(3, 4, 0), room.Player.position);
        Assert.Equal(new Vector3(3, 4, -94), room.Camera.position);
        Assert.Equal(0, room.stats.isPd);
        Assert.False(room.BackgroundOne.activeSelf);
        room.setNill();
        Assert.Equal(new Vector3(3, 4, 184), room.BackgroundTwo.transform.position);
    }
}

public class PlayerTests : Scene
{
    [Fact]
    public void FootstepsSoundEvery20FixedFramesWhileMoving()
    {
        Frames();
        // The footstep sound comes on the 20th frame of movement, not before.
        Get<plycontr>().IsMovingPrimary = true;
        Frames(19);
        Assert.DoesNotContain("sound Footstep", Output);
        Frames();
        Assert.Contains("sound Footstep", Output);
    }

    [Fact]
    public void AmbienceSoundsEvery800FramesWhileActive()
    {
        Frames();
        // The ambient clip plays on the 800th active frame.
        Get<rndAmbient>().isAct = true;
        Frames(799);
        Assert.DoesNotContain("sound AmbientClip", Output);
        Frames();
        Assert.Contains("sound AmbientClip", Output);
    }

    [Fact]
    public void PressingRightWalksAndReleasingStops()
    {
        Frames();
        var right = Get<andrcon>();
        // PointRight is turned off first so the press is seen turning it on.
        right.Player.PointRight.SetActive(false);
        // Holding gives velocity 2.5, faces right and sets go2. After release and one frame,
        // velocity is 0 and x has not changed.
        Send("andrcon", "OnMouseDown");
        Frames();
        Assert.Equal(2.5f, right.Body.GetComponent<Rigidbody2D>().velocity.x);
        Assert.True(right.Player.PointRight.activeSelf);
        Assert.False(right.Player.PointLeft.activeSelf);
        Assert.True(Parameter(Get<PlayerAnimator>(), "go2"));
        float x = right.Body.transform.position.x;
        Assert.True(x > 0);
        Send("andrcon", "OnMouseUp");
        Frames();
        Assert.Equal(0, right.Body.GetComponent<Rigidbody2D>().velocity.x);
        Assert.Equal(x, right.Body.transform.position.x);
        Assert.False(right.Player.IsMovingSecondary);
        Assert.False(Parameter(Get<PlayerAnimator>(), "go2"));
    }

    [Fact]
    public void ADoublePressRunsLeftWhileThereIsStamina()
    {
        Frames();
        var left = Get<andrconl>();
        // With stam 10, the first press walks (go1), and a release then a second press runs at
        // -3.5. At stam 0 the speed falls back to -2.5.
        left.run.stam = 10;
        Send("andrconl", "OnMouseDown");
        Frames();
        Assert.True(Parameter(Get<PlayerAnimator>(), "go1"));
        Send("andrconl", "OnMouseUp");
        Send("andrconl", "OnMouseDown");
        Frames();
        Assert.True(left.Player.isRun);
        Assert.True(left.RunObject.activeSelf);
        Assert.Equal(-3.5f, left.Body.GetComponent<Rigidbody2D>().velocity.x);
        left.run.stam = 0;
        Frames();
        Assert.Equal(-2.5f, left.Body.GetComponent<Rigidbody2D>().velocity.x);
    }

    [Fact]
    public void InScp1499sDimensionTheBackgroundsFollow()
    {
        Frames();
        // With isPd 2, pressing right moves BackgroundOne at -0.55. Releasing zeroes it with no
        // frame in between.
        Get<stats>().isPd = 2;
        Frames();
        var right = Get<andrcon>();
        Send("andrcon", "OnMouseDown");
        Frames();
        Assert.Equal(-0.55f, right.BackgroundOne.GetComponent<Rigidbody2D>().velocity.x);
        Send("andrcon", "OnMouseUp");
        Assert.Equal(0, right.BackgroundOne.GetComponent<Rigidbody2D>().velocity.x);
    }

    [Fact]
    public void ACollisionSetsCol()
    {
        // col follows the collision enter and exit messages with no frame in between.
        Send("PlayerCollision", "OnCollisionEnter2D");
        Assert.True(Get<plycontr>().col);
        Send("PlayerCollision", "OnCollisionExit2D");
        Assert.False(Get<plycontr>().col);
    }

    [Fact]
    public void TheBlinkMeterFallsBy2AFrameAndBlinksAtZero()
    {
        var blink = Get<blinck>();
        // After the first frame the meter reads 698. At 2 per frame, 349 more frames bring it to 0
        // with no blink yet. The next frame blinks and refills it to 700, and BlinkObject is off
        // again within 10 frames.
        Frames();
        blink.BlinkObject.SetActive(false);
        Assert.Equal(698, blink.todo);
        Frames(349);
        Assert.Equal(0, blink.todo);
        Assert.False(blink.BlinkObject.activeSelf);
        Frames();
        Assert.True(blink.isblin);
        Assert.True(blink.BlinkObject.activeSelf);
        Assert.Equal(700, blink.todo);
        Frames(10);
        Assert.False(blink.BlinkObject.activeSelf);
    }

    [Fact]
    public void ATapBlinksAndRefillsTheMeter()
    {
        var blink = Get<blinck>();
        Frames(10);
        blink.BlinkObject.SetActive(false);
        // A tap shows BlinkObject at once, and by the next frame the meter is back at 700.
        Send("blinck", "OnMouseDown");
        Assert.True(blink.BlinkObject.activeSelf);
        Frames();
        Assert.Equal(700, blink.todo);
    }

    [Fact]
    public void TheCameraBreathesBetween5And5Point5()
    {
        var camera = Get<cdrag>().GetComponent<Camera>();
        // min and max start outside the expected range so the first frame replaces both. Over 1000
        // frames the orthographic size must reach both 5 and 5.5, within 0.01.
        float min = 10, max = 0;
        for (int i = 0; i < 1000; i++)
        {
            Frames();
            min = Math.Min(min, camera.orthographicSize);
            max = Math.Max(max, camera.orthographicSize);
        }
        Assert.InRange(min, 4.99f, 5.01f);
        Assert.InRange(max, 5.49f, 5.51f);
    }
}
