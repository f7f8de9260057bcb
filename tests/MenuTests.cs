/*
 * Drives the menu, level-end scenes and popups in the scenes that Scenes lays out, calling the
 * scripts' public handlers directly, as Program's Click does. It checks the progress kept in
 * PlayerPrefs and in the file that Save writes. A scene change asked for by a handler takes effect
 * only at the next Engine.Frame, so tests step a frame before reading Scene.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class MenuTests : GameTest
{
    [Fact]
    public void FirstStartSetsUpProgressThatLaterStartsKeep()
    {
        // GetInt gives 0 for a missing key, so the level 31 check holds whether or not that key
        // exists. The file check shows the prefs were saved during the first open, not only at
        // quit.
        Open("MainMenu");
        Assert.Equal(0, PlayerPrefs.GetInt("level1Locked"));
        Assert.Equal(0, PlayerPrefs.GetInt("level31Locked"));
        for (int level = 2; level <= 30; level++)
            Assert.Equal(1, PlayerPrefs.GetInt("level" + level + "Locked"));
        Assert.Equal(6, PlayerPrefs.GetInt("level1Ammo"));
        Assert.Equal(30, PlayerPrefs.GetInt("level30Ammo"));
        Assert.Contains("level30Ammo", File.ReadAllText("PlayerPrefs.txt"));

        PlayerPrefs.SetInt("level2Locked", 0);
        // Quit saves the prefs and drops them from memory, so the next open reads them back from
        // the file. Level 2 staying unlocked shows that a later start keeps the progress already
        // stored.
        Application.Quit();
        Open("MainMenu");
        Assert.Equal(0, PlayerPrefs.GetInt("level2Locked"));
        Assert.Equal(6, PlayerPrefs.GetInt("level1Ammo"));

        // Reloading MainMenu lays out fresh copies of the kept managers. Single shows that each
        // duplicate removed itself, since FindObjectsOfType counts only active objects.
        Open("Loading");
        Open("MainMenu");
        Assert.Single(Object.FindObjectsOfType<GlobalGameObject>());
        Assert.Single(Object.FindObjectsOfType<PopUpManager>());
        Assert.Single(Object.FindObjectsOfType<MusicManager>());
    }

    [Fact]
    public void MenuButtonsSwitchPanelsWithAClick()
    {
        Open("MainMenu");
        var menu = Find<MainMenuUIManager>();
        menu.PlayPressed();
        Assert.True(menu.selectMode.activeSelf);
        Assert.False(menu.mainMenu.activeSelf);
        menu.LevelBtnPressed();
        Assert.True(menu.selectLevel.activeSelf);
        Assert.False(menu.selectMode.activeSelf);
        menu.SelectLevelBackPressed();
        Assert.True(menu.selectMode.activeSelf);
        Assert.False(menu.selectLevel.activeSelf);
        menu.SelectModeBackPressed();
        Assert.True(menu.mainMenu.activeSelf);
        Assert.False(menu.selectMode.activeSelf);
        // Count reads the whole log, so the four handlers above must play the click exactly once
        // each.
        Assert.Equal(4, Count("Sound: SoundManager plays"));
    }

    [Fact]
    public void LevelScreenShowsLocksOfLockedLevelsOnly()
    {
        Open("MainMenu");
        var menu = Find<MainMenuUIManager>();
        Assert.False(menu.levelLocks[0].activeSelf);
        Assert.True(menu.levelObjects[0].transform.Find("Text").gameObject.activeSelf);
        Assert.True(menu.levelLocks[1].activeSelf);
        Assert.False(menu.levelObjects[1].transform.Find("Text").gameObject.activeSelf);
    }

    [Fact]
    public void OpenLevelLoadsAndLockedLevelShowsSorry()
    {
        Open("MainMenu");
        var menu = Find<MainMenuUIManager>();
        var popUps = Find<PopUpManager>();
        // Level 2 is locked, so the scene stays and the popup shows; level 1 loads Loading on the
        // next frame.
        menu.LevelSelected(2);
        Engine.Frame(0.1f);
        Assert.Equal("MainMenu", Scene);
        Assert.True(popUps.popUpCanvas.activeSelf);
        Assert.Equal("Sorry", popUps.popUpHeadingText.text);
        Assert.StartsWith("This level is locked", popUps.popUpMessageText.text);
        popUps.OKPressed();
        Assert.False(popUps.popUpCanvas.activeSelf);

        menu.LevelSelected(1);
        Engine.Frame(0.1f);
        Assert.Equal("Loading", Scene);
        Assert.Equal(1, PlayerPrefs.GetInt("levelSelected"));
    }

    [Fact]
    public void EscapeOnTheMainMenuAsksToQuit()
    {
        Open("MainMenu");
        var menu = Find<MainMenuUIManager>();
        var popUps = Find<PopUpManager>();
        menu.PlayPressed();
        // A pressed key is down only during the next frame. With selectMode shown, Escape gives no
        // popup; only on the main panel does it ask to quit.
        Input.Press(KeyCode.Escape);
        Engine.Frame(0.1f);
        Assert.False(popUps.popUpCanvas.activeSelf);

        menu.SelectModeBackPressed();
        Input.Press(KeyCode.Escape);
        Engine.Frame(0.1f);
        Assert.True(popUps.popUpCanvas.activeSelf);
        Assert.Equal("Alert", popUps.popUpHeadingText.text);
        popUps.quitGame();
        Assert.False(Application.isPlaying);
        // Quit destroys every root object, so no GlobalGameObject is found afterwards.
        Assert.Null(Find<GlobalGameObject>());
    }

    /// <summary>
    /// Seeds the prefs so that the stored rating time lies minutesAgo minutes before now.
    /// </summary>
    static void StoreRatingTime(int minutesAgo)
    {
        PlayerPrefs.SetInt("GettingFirstInstance", 1);
        PlayerPrefs.SetString("oldDateTime", DateTime.Now.AddMinutes(-minutesAgo).ToString());
    }

    [Fact]
    public void RatingPromptComesAfterFiveMinutesUntilNever()
    {
        StoreRatingTime(4);
        Open("MainMenu");
        var popUps = Find<PopUpManager>();
        Assert.False(popUps.popUpCanvas.activeSelf);

        // popUps still refers to the first manager, which stays across loads, so its panel is the
        // one checked. Going through Loading gives MainMenu a fresh load.
        StoreRatingTime(5);
        Open("Loading");
        Open("MainMenu");
        Assert.True(popUps.popUpCanvas.activeSelf);
        Assert.Equal("RATE THIS GAME", popUps.popUpHeadingText.text);
        popUps.RatingNeverPressed();
        Assert.Equal(1, PlayerPrefs.GetInt("NeverRate"));
        Assert.False(popUps.popUpCanvas.activeSelf);

        StoreRatingTime(6);
        Open("Loading");
        Open("MainMenu");
        Assert.False(popUps.popUpCanvas.activeSelf);
    }

    [Fact]
    public void LinkButtonsOpenTheirLinks()
    {
        Open("MainMenu");
        var menu = Find<MainMenuUIManager>();
        var ads = Find<AdsInAppManager>();
        menu.MoreGamesPressed();
        menu.RateUsPressed();
        menu.PrivacyPolicyPressed();
        // The newline after each link keeps a link from matching inside a longer logged line.
        Assert.Contains("open " + ads.moreAppsLink + Environment.NewLine, log.ToString());
        Assert.Contains("open " + ads.rateUsLink + Environment.NewLine, log.ToString());
        Assert.Contains("open " + ads.privacyPolicyLink + Environment.NewLine, log.ToString());
    }

    [Fact]
    public void LevelCompletedUnlocksTheNextLevel()
    {
        Open("MainMenu");
        PlayerPrefs.SetInt("levelSelected", 1);
        Open("LevelCompleted");
        Assert.Equal(0, PlayerPrefs.GetInt("level2Locked"));
        // The unlock is in the file straight away, written in the key, type and value line format.
        Assert.Contains("level2Locked\ti\t0", File.ReadAllText("PlayerPrefs.txt"));
        Find<LevelCompleted>().nextMissionClicked();
        Engine.Frame(0.1f);
        Assert.Equal("Loading", Scene);
        Assert.Equal(2, PlayerPrefs.GetInt("levelSelected"));

        Open("LevelCompleted");
        Find<LevelCompleted>().replayClicked();
        Engine.Frame(0.1f);
        Assert.Equal("Loading", Scene);

        Open("LevelCompleted");
        Find<LevelCompleted>().mainMenuClicked();
        Engine.Frame(0.1f);
        Assert.Equal("MainMenu", Scene);

        // At level 30, nextMissionClicked leaves levelSelected at 30; no frame is stepped, so only
        // the pref is checked.
        PlayerPrefs.SetInt("levelSelected", 30);
        Open("LevelCompleted");
        Find<LevelCompleted>().nextMissionClicked();
        Assert.Equal(30, PlayerPrefs.GetInt("levelSelected"));
    }

    [Fact]
    public void LevelFailedReplaysTheSameLevel()
    {
        Open("MainMenu");
        PlayerPrefs.SetInt("levelSelected", 3);
        Open("LevelFailed");
        Find<LevelFailed>().replayClicked();
        Engine.Frame(0.1f);
        Assert.Equal("Loading", Scene);
        Assert.Equal(3, PlayerPrefs.GetInt("levelSelected"));

        Open("LevelFailed");
        Find<LevelFailed>().mainMenuClicked();
        Engine.Frame(0.1f);
        Assert.Equal("MainMenu", Scene);
    }
}
