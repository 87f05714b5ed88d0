/*
 * Exercises the loading and start scenes, the main menu, the settings and the difficulty panel.
 * MainMenu drives a new game through staged room randomisation and an item reset, starts a round
 * with StartExtraction, and branches on the sacrifice and past-the-guards states. LanguageSettings
 * flips and saves toggles and the language, and GdprPrompt reads the UI culture. complexity turns
 * a chosen difficulty into the menu's Complexity before starting the round. Scene loads go through
 * Host.Load, and whether MainMenu is among Host.scripts shows which scene is up.
 */
using System.Globalization;
using Ads;
using UnityEngine;
using Xunit;

public class LoadingTests : Scene
{
    [Fact]
    public void LoadingScreenSpeaksTheSavedLanguageAndLoadsMainAsTheSliderRises()
    {
        // lng 7 is the code SetLanguageFrench saves, so the loading text is French. After 7 frames
        // the slider has moved, it grows again on the next frame, and main is loaded one frame
        // after that.
        PlayerPrefs.SetInt("lng", 7);
        Host.Load("loading");
        var loading = Get<Controller>();
        Frames(7);
        Assert.Equal("Chargement...", loading.loadTxt.text);
        float first = loading.slider.value;
        Frames();
        Assert.True(first > 0 && loading.slider.value > first);
        Assert.False(Host.scripts.ContainsKey(typeof(MainMenu)));
        Frames();
        Assert.True(Host.scripts.ContainsKey(typeof(MainMenu)));
    }

    [Fact]
    public void StartSceneAsksForMainOnItsFirstFrame()
    {
        // One frame in the start scene is enough to load main.
        Host.Load("start");
        Frames();
        Assert.True(Host.scripts.ContainsKey(typeof(MainMenu)));
    }
}

public class MainMenuTests : Scene
{
    MainMenu menu => Get<MainMenu>();

    [Fact]
    public void PanelButtonsShowOnePanelAndHideTheOther()
    {
        // The panels are exclusive: opening settings or achievements hides the other. Opening
        // achievements shows progress[2] (2) as text.
        Get<achiv>().progress[2] = 2;
        menu.settOn();
        Assert.True(menu.settings.activeSelf);
        Assert.False(menu.achives.activeSelf);
        menu.ShowAchievements();
        Assert.True(menu.achives.activeSelf);
        Assert.False(menu.settings.activeSelf);
        Assert.Equal("2", Get<achiv>().values[2].text);
        menu.achOff();
        Assert.False(menu.achives.activeSelf);
        menu.settOn();
        menu.settOff();
        Assert.False(menu.settings.activeSelf);
    }

    [Fact]
    public void PauseShowsTheMenuAndStopsPlayerScpsAndGuards()
    {
        Frames();
        // isGuid 1 activates the player and the guard teleport after a frame. Pausing shows the
        // menu and the settings button, hides the light, and stops the player, SCP-966, the old
        // man and the guard teleport.
        menu.isGuid = 1;
        Frames();
        Assert.True(menu.Player.isAct);
        Assert.True(menu.GuardTeleport.isAct);
        menu.SetPaused();
        Frames();
        Assert.True(menu.MenuPanel1.activeSelf);
        Assert.True(menu.settB.activeSelf);
        Assert.False(menu.light.activeSelf);
        Assert.False(menu.Player.isAct);
        Assert.False(menu.Scp966.isAct);
        Assert.False(menu.OldMan.isAct);
        Assert.False(menu.GuardTeleport.isAct);
    }

    [Fact]
    public void StartingTheRoundBringsTheGuardsStage()
    {
        Frames();
        // Starting moves the camera rig to camera1 (4, 5), activates the guard squad, resets both
        // guard nums from 3 to 1 and closes the menu.
        Move("camera1", 4, 5);
        menu.RightGuard.num = 3;
        menu.LeftGuard.num = 3;
        menu.SetPaused();
        menu.StartExtraction();
        Assert.Equal(new Vector3(4, 5, 0), menu.CameraRig.transform.position);
        Assert.True(menu.GuardSquad.isAct);
        Assert.Equal(1, menu.RightGuard.num);
        Assert.Equal(1, menu.LeftGuard.num);
        Assert.False(menu.isAct);
    }

    [Fact]
    public void AfterASacrificeTheRoundStartsPastTheGuards()
    {
        Frames();
        // Sacrifice 1 skips the guards. dtyp 2 is saved, the player goes to plypos2 (7, 1), the
        // destroyed first door shows in place of d1live, and the squad stays idle.
        menu.Sacrifice = 1;
        Move("plypos2", 7, 1);
        menu.Door1Destroyed.SetActive(false);
        menu.StartExtraction();
        Assert.Equal(2, PlayerPrefs.GetInt("dtyp"));
        Assert.Equal(new Vector3(7, 1, 0), menu.PlayerTransform.position);
        Assert.True(menu.Door1Destroyed.activeSelf);
        Assert.False(menu.d1live.activeSelf);
        Assert.False(menu.GuardSquad.isAct);
    }

    [Fact]
    public void SacrificeIsPassedOverWhileTheAchievementsToggleIsOn()
    {
        Frames();
        // With the achievements toggle on, Sacrifice 1 is passed over: the squad starts and dtyp
        // stays 0.
        menu.Sacrifice = 1;
        menu.lng.ToggleAchievements();
        menu.StartExtraction();
        Assert.True(menu.GuardSquad.isAct);
        Assert.Equal(0, menu.Player.dtyp);
    }

    [Fact]
    public void AGamePastTheGuardsStartsWithTheDoorsDestroyedAndTheMtfWalking()
    {
        PastGuards();
        // A game past the guards starts with the second door destroyed, the guard teleport moving
        // and no squad.
        menu.Door2Destroyed.SetActive(false);
        menu.StartExtraction();
        Assert.True(menu.Door2Destroyed.activeSelf);
        Assert.False(menu.d2live.activeSelf);
        Assert.True(menu.GuardTeleport.isMoving);
        Assert.False(menu.GuardSquad.isAct);
    }

    [Fact]
    public void NewGameEmptiesTheInventoryAndSendsEveryItemBack()
    {
        // A new game's first frame clears the saved slot one contents, sends every saved item to
        // nullObj (9, 9) and opens the menu's door.
        PlayerPrefs.SetInt("i1", 4);
        PlayerPrefs.SetInt("s1", 1);
        Move("itemsSave", 5);
        Move("nullObj", 9, 9);
        Frames();
        Assert.Equal(0, menu.lib.item1);
        Assert.Equal(0, menu.lib.SlotState1);
        Assert.Equal(new Vector3(9, 9, 0), Get<itemsSave>().transform.position);
        Assert.True(menu.door.togg);
    }

    [Fact]
    public void ASavedGamePastTheGuardsKeepsItsInventory()
    {
        // The same saved slot survives when the game is past the guards.
        PlayerPrefs.SetInt("i1", 4);
        PlayerPrefs.SetInt("s1", 1);
        PastGuards();
        Assert.Equal(4, menu.lib.item1);
        Assert.True(menu.lib.slot1);
    }

    [Fact]
    public void ANewGameRandomisesTheRoomsThenResetsTheItems()
    {
        // On a new game's first frame, isStarted is 1, rndStage is 1 and CrossVariant lies between
        // 0 and 2, despite the saved rndR3. Once the guard squad is active, the next frame moves
        // to rndStage 2 and resets the items to nullObj.
        PlayerPrefs.SetInt("rndR3", 9);
        Frames();
        Assert.Equal(1, menu.isStarted);
        Assert.Equal(1, menu.rndStage);
        Assert.InRange(menu.rndR4.CrossVariant, 0, 2);
        menu.GuardSquad.isAct = true;
        Move("itemsSave", 5);
        Move("nullObj", 9, 9);
        Frames();
        Assert.Equal(2, menu.rndStage);
        Assert.Equal(new Vector3(9, 9, 0), Get<itemsSave>().transform.position);
    }

    [Fact]
    public void GenerateSetsTheDefaultRoomsOnce()
    {
        PastGuards();
        // generate runs only once. The first call resets rndR1.rnd to 0 and sets rndStage 2, and a
        // later call leaves rnd at 1.
        menu.rndR1.rnd = 1;
        menu.generate();
        Assert.Equal(0, menu.rndR1.rnd);
        Assert.Equal(2, menu.rndStage);
        menu.rndR1.rnd = 1;
        menu.generate();
        Assert.Equal(1, menu.rndR1.rnd);
    }

    [Fact]
    public void SavedPointsAndTheRoleIconAreShown()
    {
        // Saved points 3 plus one gives 4, which is shown and written back. rnd 2 shows only
        // RoleIcon2.
        PlayerPrefs.SetInt("points", 3);
        Frames();
        menu.rnd = 2;
        menu.scpPoints++;
        Frames();
        Assert.Equal("4", menu.pointsT.text);
        Assert.Equal(4, PlayerPrefs.GetInt("points"));
        Assert.True(menu.RoleIcon2.activeSelf);
        Assert.False(menu.RoleIcon1.activeSelf);
        Assert.False(menu.RoleIcon3.activeSelf);
    }

    [Fact]
    public void GuideShowsItsStepsInTurnThenEnds()
    {
        // Four guided calls: the first three show steps 1, 2 and 3 in turn, each hiding the
        // previous one. The fourth sets isGuid 1, hides click and saves isGuide1 as 1.
        var guide = Get<GuideController>();
        Frames();
        guide.GuideStep1.SetActive(false);
        guide.guided();
        Frames();
        Assert.True(guide.GuideStep1.activeSelf);
        Assert.False(guide.GuideStep2.activeSelf);
        guide.guided();
        Frames();
        Assert.True(guide.GuideStep2.activeSelf);
        Assert.False(guide.GuideStep1.activeSelf);
        guide.guided();
        Frames();
        Assert.True(guide.GuideStep3.activeSelf);
        guide.guided();
        Frames();
        Assert.Equal(1, menu.isGuid);
        Assert.False(guide.click.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("isGuide1"));
    }
}

public class SettingsTests : Scene
{
    LanguageSettings settings => Get<LanguageSettings>();

    [Fact]
    public void TogglesFlipAreSavedAndShow()
    {
        // Defaults: achievements icon off, music on, glow on. One toggle of each writes 1 under
        // ac, ms, ge and ny and flips what they show, with glow going off in both lib and Player.
        // Toggling new year again shows the decorations and writes 0.
        Frames();
        Assert.False(settings.AchievementsIcon.activeSelf);
        Assert.True(settings.music.activeSelf);
        Assert.True(settings.lib.isGlow);
        settings.ToggleAchievements();
        settings.ToggleSound();
        settings.ToggleGlow();
        settings.ToggleNewYear();
        Frames();
        Assert.Equal(1, PlayerPrefs.GetInt("ac"));
        Assert.Equal(1, PlayerPrefs.GetInt("ms"));
        Assert.Equal(1, PlayerPrefs.GetInt("ge"));
        Assert.Equal(1, PlayerPrefs.GetInt("ny"));
        Assert.True(settings.AchievementsIcon.activeSelf);
        Assert.False(settings.SoundIcon.activeSelf);
        Assert.False(settings.music.activeSelf);
        Assert.False(settings.lib.isGlow);
        Assert.False(settings.Player.isGlow);
        Assert.False(settings.GlowEffect.activeSelf);
        Assert.False(settings.NewYearDecorations[7].activeSelf);
        Assert.False(settings.nyhat.activeSelf);
        settings.ToggleNewYear();
        Assert.True(settings.NewYearDecorations[7].activeSelf);
        Assert.True(settings.NewYearRoot.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("ny"));
    }

    [Fact]
    public void SavedSettingsAreReadBackAtStart()
    {
        // Saved ms 1 and ny 1 are applied on the first frame, hiding the music and the new year
        // root.
        PlayerPrefs.SetInt("ms", 1);
        PlayerPrefs.SetInt("ny", 1);
        Frames();
        Assert.False(settings.music.activeSelf);
        Assert.False(settings.NewYearRoot.activeSelf);
    }

    [Fact]
    public void ChosenLanguageTranslatesTheTextsAndIsSaved()
    {
        Frames();
        // French translates the settings title and the death text and saves lng as 7.
        settings.SetLanguageFrench();
        Frames();
        Assert.Equal("Paramètres", settings.SettingsTitle.text);
        Assert.Equal("Tu es mort", settings.DeathText.text);
        Assert.Equal(7, PlayerPrefs.GetInt("lng"));
    }

    [Fact]
    public void GdprPromptShowsForAnEuLanguageAndCloses()
    {
        // closeGDPR first hides the prompt, so seeing it shown afterwards proves the fr-FR start
        // reopened it, with the language name French. Closing it then hides the back and viniet
        // objects.
        var prompt = Get<GdprPrompt>();
        prompt.closeGDPR();
        StartIn("fr-FR");
        Assert.Equal("French", prompt.lang.text);
        Assert.True(prompt.main.activeSelf);
        prompt.closeGDPR();
        Assert.False(prompt.back.activeSelf);
        Assert.False(prompt.viniet.activeSelf);
    }

    [Fact]
    public void GdprPromptStaysHiddenForOtherLanguages()
    {
        var prompt = Get<GdprPrompt>();
        // Under ja-JP the start leaves the prompt hidden.
        prompt.closeGDPR();
        StartIn("ja-JP");
        Assert.False(prompt.main.activeSelf);
    }

    /// <summary>
    /// Runs one frame under the given UI culture. The previous culture is restored in finally, so
    /// later tests see the usual one even if the frame throws.
    /// </summary>
    static void StartIn(string culture)
    {
        var previous = CultureInfo.CurrentUICulture;
        CultureInfo.CurrentUICulture = new CultureInfo(culture);
        try
        {
            Frames();
        }
        finally
        {
            CultureInfo.CurrentUICulture = previous;
        }
    }

    [Fact]
    public void FpsCounterShowsTheFrameRate()
    {
        // After 200 frames the counter text must parse as 50 or 51.
        Frames(200);
        Assert.InRange(int.Parse(Get<FpsCounter>().fpsText.text), 50, 51);
    }
}

public class DifficultyTests : Scene
{
    complexity difficulty => Get<complexity>();

    [Fact]
    public void PanelOpensAndConfirmingAChoiceStartsTheRound()
    {
        // Activate opens the panel. Choosing 3 fills name[2] with Hard, along with the description
        // and the start prompt, and sets isCl on comlexityUi[3] only. Confirm copies 3 into
        // Complexity, starts the squad and closes the panel.
        Frames();
        difficulty.Panel.SetActive(false);
        difficulty.Activate();
        Assert.True(difficulty.isAct);
        Assert.True(difficulty.Panel.activeSelf);
        difficulty.setComlexity(3);
        Frames();
        Assert.Equal("Hard", difficulty.name[2].text);
        Assert.Equal("No save, increased bonuses, aggressive SCP", difficulty.description.text);
        Assert.Equal("Start the game on the selected difficulty", difficulty.status.text);
        Assert.True(difficulty.comlexityUi[3].GetComponent<Animator>().parameters["isCl"]);
        Assert.False(difficulty.comlexityUi[1].GetComponent<Animator>().parameters["isCl"]);
        difficulty.Confirm();
        Assert.Equal(3, difficulty.menu.Complexity);
        Assert.True(difficulty.menu.GuardSquad.isAct);
        Assert.False(difficulty.Panel.activeSelf);
    }

    [Fact]
    public void ChoosingTheSameAgainDeselectsAndConfirmOnlyCloses()
    {
        // Choosing 2 twice deselects it: actComlexity 0, an empty description and the select
        // prompt. Confirm with nothing chosen only closes the panel.
        Frames();
        difficulty.Activate();
        difficulty.setComlexity(2);
        difficulty.setComlexity(2);
        Frames();
        Assert.Equal(0, difficulty.actComlexity);
        Assert.Equal("", difficulty.description.text);
        Assert.Equal("Select the difficulty level, or click to return.", difficulty.status.text);
        difficulty.Confirm();
        Assert.False(difficulty.Panel.activeSelf);
        Assert.False(difficulty.menu.GuardSquad.isAct);
        Assert.Equal(0, difficulty.menu.Complexity);
    }

    [Fact]
    public void OnAGamePastTheGuardsItStartsAtOnceAndRequestsARewardedVideo()
    {
        // Past the guards, Activate requests one rewarded video, keeps the panel inactive and sets
        // the guard teleport moving at once. The counter is read first because it is static and
        // keeps its count across tests.
        PastGuards();
        int requests = RewardedVideo.requests;
        difficulty.Activate();
        Assert.Equal(requests + 1, RewardedVideo.requests);
        Assert.False(difficulty.isAct);
        Assert.True(difficulty.menu.GuardTeleport.isMoving);
    }
}
