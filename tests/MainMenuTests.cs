/*
 * Drives the main menu after registration with the command strings of Do (tap a handler, set a
 * field, press a key, wait game seconds) and checks the text of Screen. It covers the six root
 * buttons and their way back, the back history and exit popup, options kept over a restart, the
 * rate-us prompt, the single race and championship lists with their lock rules, and the smaller
 * screens. Some tests change the saved player data or static settings and then reopen a menu or
 * relaunch, to see that the menus read the current values.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests : GameTest
{
    /// <summary>
    /// xUnit builds a new instance for each test and the base constructor has already launched, so
    /// this puts every test at the bike-selection root.
    /// </summary>
    public MainMenuTests() => Register();

    /// <summary>
    /// Reads fields that the screen text does not show, such as button states and label texts.
    /// </summary>
    static T Menu<T>() where T : Object => Object.FindObjectOfType<T>();

    [Theory]
    [InlineData("OnPlayButtonClicked", "MenuSelectGameMode:")]
    [InlineData("OnGarageButtonClicked", "MenuGarageController:")]
    [InlineData("OnShopButtonClicked", "MenuShop:")]
    [InlineData("OnHighScoreButtonClicked", "MenuHighScoreController:")]
    [InlineData("OnOptionButtonClicked", "MenuOption:")]
    [InlineData("OnMultiplayerButtonClicked", "MenuRoomManager:")]
    public void EachRootButtonOpensItsMenuAndBackReturns(string button, string menu)
    {
        Do("tap MainMenuBikeSelection " + button, "wait 1");
        Assert.Contains(menu, Screen);
        // The room menu is closed with its own back button; every other menu is closed with the
        // Escape key.
        Do(menu == "MenuRoomManager:" ? "tap MenuRoomManager OnBackButtonClicked" : "key Escape", "wait 1");
        Assert.Contains("MainMenuBikeSelection:", Screen);
        Assert.DoesNotContain(menu, Screen);
    }

    [Fact]
    public void MenuMusicFollowsTheMusicSettingNotTheSoundSetting()
    {
        // Sound and music are set opposite each other before the relaunch, so only the music
        // setting can make the mainmenu clip play unmuted.
        APIConsts.soundEnabled = APIConsts.FALSE;
        APIConsts.musicEnabled = APIConsts.TRUE;
        Launch();
        var music = System.Array.Find(Object.FindObjectsOfType<AudioSource>(), a => a.clip != null && a.clip.name == "mainmenu");
        Assert.True(music.isPlaying && !music.mute);
    }

    [Fact]
    public void BackFromTheBikeColourAndTheGarageReturnsThroughTheHistory()
    {
        // Escape from the colour screen must return to the garage, not the root, so the history
        // keeps both steps.
        Do("tap MainMenuBikeSelection OnGarageButtonClicked", "tap MenuGarageController OnBikeColorBtnClicked", "key Escape");
        Assert.Contains("MenuGarageController:", Screen);
        Do("tap MenuManager Back");
        Assert.Contains("MainMenuBikeSelection:", Screen);
        // Two Escapes from the garage go garage, then root, then the exit popup the root opens on
        // back.
        Do("tap MainMenuBikeSelection OnGarageButtonClicked", "key Escape", "key Escape");
        Assert.Contains("MenuExitPopup:", Screen);
    }

    [Fact]
    public void BackAtTheRootAsksToQuit()
    {
        Do("key Escape");
        Assert.Contains("MenuExitPopup:", Screen);
        Do("tap MenuExitPopup OnNoBtnClicked");
        Assert.Contains("MainMenuBikeSelection:", Screen);
        // Answering yes only sets the engine's quit flag, which the test reads.
        Do("key Escape", "tap MenuExitPopup OnYesBtnClicked");
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void OptionsAreKeptAfterARestartAndGraphicsStep()
    {
        Do("tap MainMenuBikeSelection OnOptionButtonClicked", "set MenuOption.soundBtn false", "set MenuOption.musicBtn false",
            "set MenuOption.autoAcceleraterBtn true", "set MenuOption.useAccelerationBtn true");
        // The label is read before the step so any change of text proves the quality moved.
        string quality = Menu<MenuOption>().graphicOption.text;
        Do("tap MenuOption OnIncreaseGraphicQuality");
        Assert.NotEqual(quality, Menu<MenuOption>().graphicOption.text);
        Launch();
        // The order is sound, music, auto-accelerate, steering: off, off, on, on set above, read
        // back as 0, 0, 1, 1 after the relaunch.
        Assert.Equal(new[] { 0, 0, 1, 1 }, new[] { APIConsts.soundEnabled, APIConsts.musicEnabled, GameConst.autoAccelerater, GameConst.useSteerControl });
    }

    [Fact]
    public void TheRateUsPromptAnswersDoWhatTheySay()
    {
        Launch();
        APIConsts.IsAbleToShowRateUs = APIConsts.TRUE;
        Launch();
        Assert.Contains("MenuRateUs:", Screen);
        // Escape closes the prompt alone; it must not fall through to the exit popup that Escape
        // at the root opens.
        Do("key Escape");
        Assert.DoesNotContain("MenuRateUs:", Screen);
        Assert.DoesNotContain("MenuExitPopup:", Screen);
        // Each answer is tried on a freshly shown prompt: remind-me-later leaves IsRateUs false,
        // rate sets it and opens a URL, never-show sets its own flag.
        Do("tap MenuRateUs Show", "tap MenuRateUs onRemindMeLateClicked");
        Assert.Equal(APIConsts.FALSE, APIConsts.IsRateUs);
        Do("tap MenuRateUs Show", "tap MenuRateUs onRateUsClicked");
        Assert.Equal(APIConsts.TRUE, APIConsts.IsRateUs);
        Assert.Contains("OpenURL", Log);
        Do("tap MenuRateUs Show", "tap MenuRateUs onNeverShowAgainClicked");
        Assert.Equal(APIConsts.TRUE, APIConsts.NeverShowRateUsAgain);
    }

    [Fact]
    public void SingleRacesListWithTheFourthLockedUntilTheThirdIsFinished()
    {
        Do("tap MainMenuBikeSelection OnPlayButtonClicked", "tap MenuSelectGameMode OnSingleRaceBtnclicked");
        Assert.Contains("Coast Road | Desert Run | Forest Loop | Mountain Pass", Screen);
        var tiles = Object.FindObjectsOfType<RaceItemController>();
        // Tiles come back in list order; only the fourth race shows its lock at the start.
        Assert.Equal(new[] { false, false, false, true }, System.Array.ConvertAll(tiles, t => t.lockIcon.gameObject.activeSelf));
        var panel = Menu<MenuSingleRaceSelection>().ImageParrent.transform;
        float x = panel.localPosition.x;
        // The third race is marked finished in memory only, and reopening the list without a
        // restart must unlock the fourth and keep the panel's scroll position.
        LevelLoadManager.Instance.playerData.SingleRaceData[2].IsFinished = true;
        Do("tap MenuSelectGameMode OnSingleRaceBtnclicked");
        Assert.False(Object.FindObjectsOfType<RaceItemController>()[3].lockIcon.gameObject.activeSelf);
        Assert.Equal(x, panel.localPosition.x);
    }

    [Fact]
    public void SingleRaceDetailChangesLapsAndOpponentsWithinLimitsAndStarts()
    {
        Do("tap MainMenuBikeSelection OnPlayButtonClicked", "tap MenuSelectGameMode OnSingleRaceBtnclicked", "tap RaceItemController#2 OnItemClicked");
        Assert.Contains("MenuSingleRaceTrackDetail: Desert Run", Screen);
        var buttons = Menu<MenuTrackInfo>().buttons;
        // At the defaults two of the four buttons are usable; after the presses below the two
        // pairs swap, which marks both values at their limits.
        Assert.Equal(new[] { true, false, true, false }, System.Array.ConvertAll(buttons, b => b.interactable));
        for (int i = 0; i < 7; i++) Do("tap MenuTrackInfo IncreaseLap");
        for (int i = 0; i < 4; i++) Do("tap MenuTrackInfo IncreaseOpponent");
        // Seven lap presses reach 10 laps and four opponent presses reach 9 opponents.
        Assert.Contains("Laps:10", Screen);
        Assert.Contains("Opponents:9", Screen);
        Assert.Equal(new[] { false, true, false, true }, System.Array.ConvertAll(buttons, b => b.interactable));
        Do("tap MenuTrackInfo DecreaseLap", "tap MenuTrackInfo DecreaseOpponent");
        // One step down from each limit gives 9 laps and 8 AI riders, stored on LevelLoadManager
        // for the race.
        Assert.Equal(new[] { 9, 8 }, new[] { LevelLoadManager.Instance.Laps, LevelLoadManager.Instance.AIDriverNo });
        // Starting the race loads the ActionPhase scene one game second later.
        Do("tap MenuSingleRaceTrackDetail OnStartRaceClick", "wait 1");
        Assert.Equal("ActionPhase", Application.loadedLevelName);
    }

    [Fact]
    public void ChampionshipsListDetailAndTrackDetail()
    {
        Do("tap MainMenuBikeSelection OnPlayButtonClicked", "tap MenuSelectGameMode OnChampionBtnclicked");
        Assert.Contains("Spring Cup | Summer Cup", Screen);
        // The second cup is locked at first; opening it shows the detail with no start button.
        Assert.True(Object.FindObjectsOfType<RaceItemController>()[1].lockIcon.gameObject.activeSelf);
        Do("tap RaceItemController#2 OnItemClicked");
        Assert.False(Menu<MenuChampionShipDetail>().btnStart.activeSelf);
        Do("key Escape");
        // Finishing the first cup in memory unlocks the second when the list is reopened.
        LevelLoadManager.Instance.playerData.ChampionShipData[0].IsFinished = true;
        Do("tap MenuSelectGameMode OnChampionBtnclicked");
        Assert.False(Object.FindObjectsOfType<RaceItemController>()[1].lockIcon.gameObject.activeSelf);
        Do("tap RaceItemController#1 OnItemClicked");
        Assert.Contains("MenuChampionShipDetail:", Screen);
        Assert.True(Menu<MenuChampionShipDetail>().btnStart.activeSelf);
        Assert.Contains("Coast Road | Desert Run", Screen);
        // The cup detail lists its tracks as tiles, so #2 opens Desert Run's detail; Escape
        // returns to the cup detail, whose race button starts.
        Do("tap RaceItemController#2 OnItemClicked");
        Assert.Contains("MenuChampionshipTrackDetail: Desert Run", Screen);
        Do("key Escape", "tap MenuChampionShipDetail OnRacebtnClicked", "wait 1");
        Assert.Equal("ActionPhase", Application.loadedLevelName);
    }

    [Fact]
    public void AStartedChampionshipContinuesAtItsNextTrack()
    {
        // A current track above 0 makes the cup detail offer Continue, and continuing starts the
        // race at track 1.
        LevelLoadManager.Instance.playerData.ChampionShipData[0].currentTrack = 1;
        Do("tap MainMenuBikeSelection OnPlayButtonClicked", "tap MenuSelectGameMode OnChampionBtnclicked", "tap RaceItemController#1 OnItemClicked");
        Assert.True(Menu<MenuChampionShipDetail>().btnContinue.activeSelf);
        Do("tap MenuChampionShipDetail OnContinuebtnClicked", "wait 1");
        Assert.Equal("ActionPhase", Application.loadedLevelName);
        Assert.Equal(1, LevelLoadManager.Instance.championShip.currentTrack);
    }

    [Theory]
    [InlineData("MainMenuManager ShowMenuComingSoon", "MenuCommingSoon", "OnBackButtonClicked")]
    [InlineData("MainMenuManager ShowMenuContinueGame", "MenuContinueGame", "OnBtnCloseClicked")]
    [InlineData("MainMenuManager ShowMenuSelectLevel", "MenuSelectLevel", "OnButtonBackClicked")]
    [InlineData("MenuManager ShowMenu MenuBonus", "MenuBonus", "OnOKClicked")]
    [InlineData("MenuManager ShowMenu MenuMap", "MenuMap", "OnCloseBtnClicked")]
    [InlineData("MenuManager ShowMenu MenuMapInfo", "MenuMapInfo", "OnCloseBtnClicked")]
    public void TheThinScreensOpenAndClose(string show, string menu, string close)
    {
        // Each row gives the command that shows the screen, the screen's name and the handler that
        // closes it; after closing, the root must be back.
        Do("tap " + show);
        Assert.Contains(menu + ":", Screen);
        Do("tap " + menu + " " + close, "wait 1");
        Assert.DoesNotContain(menu + ":", Screen);
        Assert.Contains("MainMenuBikeSelection:", Screen);
    }
}
