/*
 * Tests for the teleporting guard and the squad guards, each starting from the freshly loaded
 * scene that Scene provides. MtfPatrolTests go through Patrol, which activates the guard and keeps
 * the player and the other guard far away. They then check walking, shooting, the 173 and 106
 * triggers, and reset, save and load. GuardTests use Squad so that only the right-hand guard
 * works, then check the squad's visuals, the walk to the door, the shout and the shot.
 */
using UnityEngine;
using Xunit;

public class MtfPatrolTests : Scene
{
    MtfTeleporter mtf => Get<MtfTeleporter>();

    /// <summary>
    /// The player at x=100 and ntfDis 100 keep both shooting cases out of range, so a test sees
    /// shooting only after it moves one of them closer.
    /// </summary>
    void Patrol()
    {
        PastGuards();
        mtf.isAct = true;
        mtf.guard.ntfDis = 100;
        Move("player", 100);
    }

    [Fact]
    public void ItWalksFromWaypointToWaypointWhileActive()
    {
        Patrol();
        // num 1 makes waypoint1 the current target, and distanceToTarget 100 keeps the first frame
        // from counting as arrival.
        mtf.num = 1;
        mtf.distanceToTarget = 100;
        Move("waypoint1", 10);
        Move("waypoint2", 20);
        Frames();
        Assert.True(mtf.transform.position.x > 0);
        Assert.True(Parameter(mtf, "isGo"));
        // At 9.5 the guard is within reach of waypoint1 at 10. Two frames later num has advanced
        // to 2 and the guard stands exactly on waypoint2 at x=20.
        Move("MtfTeleporter", 9.5f);
        Frames(2);
        Assert.Equal(2, mtf.num);
        Assert.Equal(new Vector3(20, 0, 0), mtf.transform.position);
        Assert.Contains("sound impact on MtfTeleporter", Output);
        // With isAct cleared, a further frame leaves the guard where it is.
        mtf.isAct = false;
        Frames();
        Assert.Equal(new Vector3(20, 0, 0), mtf.transform.position);
    }

    /// <summary>
    /// Each row gives difficulty, item3 and the hp left after 50 frames with the player at x=5. For
    /// example, difficulty 2 with item3 4 leaves 80, and difficulty 3 with item3 5 leaves the full
    /// 100.
    /// </summary>
    [Theory]
    [InlineData(0, 0, 70)]
    [InlineData(1, 0, 75)]
    [InlineData(2, 4, 80)]
    [InlineData(3, 0, 60)]
    [InlineData(3, 5, 100)]
    public void WithinEightOfThePlayerItShootsByDifficultyAndArmour(int difficulty, int suit, float hp)
    {
        Patrol();
        Get<MainMenu>().Complexity = difficulty;
        mtf.lib.item3 = suit;
        Move("player", 5);
        Frames(50);
        Assert.Equal(hp, mtf.stats.hp);
    }

    [Fact]
    public void ItShootsTheOldManWhenHeIsNear()
    {
        Patrol();
        // ntfDis 5 brings the other guard into range. The shot goes to him, shows splash1 and
        // leaves the player's hp at 100.
        mtf.guard.isActive = true;
        mtf.guard.ntfDis = 5;
        mtf.splash1.SetActive(false);
        Frames(50);
        Assert.Contains("sound kill on MtfTeleporter", Output);
        Assert.True(mtf.splash1.activeSelf);
        Assert.Equal(100, mtf.stats.hp);
    }

    [Fact]
    public void ContainedScp173TurnsItBackOnceAnd106SendsItHome()
    {
        Patrol();
        mtf.num = 20;
        // The first 173 contact takes num from 20 back to 12 and records one jailing. The repeat
        // leaves num at 20, so the turn-back happens once.
        Send("MtfTeleporter", "OnTriggerEnter2D", "173");
        Assert.Equal(12, mtf.num);
        Assert.Equal(1, mtf.containment.jailed);
        mtf.num = 20;
        Send("MtfTeleporter", "OnTriggerEnter2D", "173");
        Assert.Equal(20, mtf.num);
        // After a 106 contact and one frame, the guard stands on MTFpos, here x=70.
        Move("MTFpos", 70);
        Send("MtfTeleporter", "OnTriggerEnter2D", "106");
        Frames();
        Assert.Equal(new Vector3(70, 0, 0), mtf.transform.position);
    }

    [Fact]
    public void ResetSaveAndLoadAndItsPlaceIsReadBack()
    {
        Patrol();
        mtf.isAct = false;
        Move("resetPoint", 3);
        mtf.num = 9;
        // reset sets num to 1 and moves the guard onto resetPoint. Save followed by Load then
        // undoes the later changes to num and position.
        mtf.reset();
        Assert.Equal(1, mtf.num);
        Assert.Equal(new Vector3(3, 0, 0), mtf.transform.position);
        mtf.Save();
        mtf.num = 5;
        Move("MtfTeleporter", 8);
        mtf.Load();
        Assert.Equal(1, mtf.num);
        Assert.Equal(new Vector3(3, 0, 0), mtf.transform.position);
        // num 7, set before a frame, is still there after the scene is loaded again, and so is the
        // reset position.
        mtf.num = 7;
        Frames();
        Host.Load("main");
        Frames();
        Assert.Equal(7, mtf.num);
        Assert.Equal(new Vector3(3, 0, 0), mtf.transform.position);
    }
}

public class GuardTests : Scene
{
    MtfRightTrigger right => Get<MtfRightTrigger>();

    void Squad()
    {
        PastGuards();
        Get<MtfController>().isAct = true;
        // The room guard is disabled so only the right-hand guard reacts, and num 1 is its first
        // stage.
        Get<MtfRoomTrigger>().enabled = false;
        right.num = 1;
    }

    [Fact]
    public void AnActiveSquadShowsLiveGuardsAndTheSirenElseDeadGuards()
    {
        var squad = Get<MtfController>();
        Frames();
        squad.isAct = true;
        squad.SpawnState.isAct = true;
        Frames();
        Assert.True(squad.livemtf1.activeSelf);
        Assert.False(squad.DeadMtfOne.activeSelf);
        Assert.True(squad.Siren.activeSelf);
        Assert.True(squad.AmbientTwo.activeSelf);
        // The frame clears the SpawnState flag again.
        Assert.False(squad.SpawnState.isAct);
        // isPd 3 swaps AmbientTwo for AmbientThree.
        squad.stats.isPd = 3;
        Frames();
        Assert.True(squad.AmbientThree.activeSelf);
        Assert.False(squad.AmbientTwo.activeSelf);
        // While inactive, the squad shows dead guards and AmbientOne and hides the siren.
        squad.isAct = false;
        squad.stats.isPd = 0;
        Frames();
        Assert.False(squad.livemtf2.activeSelf);
        Assert.True(squad.DeadMtfTwo.activeSelf);
        Assert.False(squad.Siren.activeSelf);
        Assert.True(squad.AmbientOne.activeSelf);
    }

    [Fact]
    public void ThePlayerCloseWalksTheGuardToTheDoorWhichCloses()
    {
        Squad();
        // The door points sit at 5 and 6 and the player at 1. One frame moves the guard to the
        // right.
        Move("DoorPointA", 5);
        Move("DoorPointB", 6);
        right.door.togg = true;
        right.door.GetComponent<Animator>().SetBool("isopen", true);
        Move("plyl", 1);
        Frames();
        Assert.True(right.transform.position.x > 0);
        // With guard and player both at 4.5, num reaches 2, the door is shut in both togg and its
        // animator, and the guard ends on DoorPointB.
        Move("MtfRightTrigger", 4.5f);
        Move("plyl", 4.5f);
        Frames();
        Assert.Equal(2, right.num);
        Assert.False(right.door.togg);
        Assert.False(Parameter(right.door, "isopen"));
        Assert.Equal(new Vector3(6, 0, 0), right.transform.position);
    }

    [Fact]
    public void ALittleFartherTheGuardShoutsMoveWithASound()
    {
        Squad();
        // DoorPointA at 50 keeps the guard walking, so the player at x=4 gets the shout.
        Move("DoorPointA", 50);
        Move("plyl", 1);
        Frames();
        Move("plyl", 4);
        Frames();
        Assert.Equal("Move!", right.mind.text);
        Assert.Contains("sound impact2 on MtfRightTrigger", Output);
    }

    [Fact]
    public void FartherStillThePlayerIsShot()
    {
        Squad();
        // The ResetHandler is disabled so the hp of -10 left by the shot is not restored to 100,
        // as DeathTests shows it would be.
        Get<ResetHandler>().enabled = false;
        Move("plyl", 10);
        Frames();
        Assert.True(right.stats.DeathState.isAct);
        Assert.Equal(-10, right.stats.hp);
        Assert.Equal(0, right.PlayerState.dtyp);
        Assert.True(right.ScreenEffects.pain);
        Assert.Contains("sound impact3 on MtfRightTrigger", Output);
    }

    [Fact]
    public void TheRoomGuardWalksToItsDoorAndShoutsInTheChosenLanguage()
    {
        PastGuards();
        Get<MtfController>().isAct = true;
        // The right guard is disabled so only the room guard acts. French makes its shout "Bouge!"
        // rather than "Move!".
        Get<MtfRightTrigger>().enabled = false;
        Get<LanguageSettings>().SetLanguageFrench();
        var room = Get<MtfRoomTrigger>();
        Move("DoorTarget", 5);
        Move("plyr", 1);
        Frames();
        Assert.True(room.transform.position.x > 0);
        Move("plyr", 4);
        Frames();
        Assert.Equal("Bouge!", room.mind.text);
        Assert.Contains("sound impact2 on MtfRoomTrigger", Output);
    }
}
