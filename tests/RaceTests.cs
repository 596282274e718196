/*
 * Tests the race scene with the player registered as Bob: single races from count-down to results
 * and rewards, laps, controls, nitro, kicks, crashes, respawns, the camera, the pause menu, the
 * in-race shop and championships. Races are started from the main menu and an 11-second wait
 * covers loading and the count-down; traffic cars are then destroyed because the player rides
 * straight and does not steer round them. After that, plain waits let the race run, with about 70
 * seconds enough for a three-lap race. Many checks read the live objects through RaceManager and
 * IngameMenuManager, and some move riders or change settings directly to set up a case.
 */
using System.Linq;
using System.Net.Http;
using UnityEngine;
using Xunit;

public class RaceTests : GameTest
{
    public RaceTests() => Register("Bob");

    /// <summary>
    /// The player's bike in the running race; it is null until the race has spawned it.
    /// </summary>
    static PlayerMotoController Player => RaceManager.Instance.player;
    static IngameHUDMenuController Hud => IngameMenuManager.Instance.hudMenu;

    /// <summary>Starts single race n from the main menu and waits for the count-down to end. The player does not
    /// steer around traffic, so the road is cleared.</summary>
    static void StartSingleRace(int n = 1)
    {
        Do("tap MainMenuBikeSelection OnPlayButtonClicked", "tap MenuSelectGameMode OnSingleRaceBtnclicked", "tap RaceItemController#" + n + " OnItemClicked",
            "tap MenuSingleRaceTrackDetail OnStartRaceClick", "wait 11");
        ClearTraffic();
    }

    static void ClearTraffic()
    {
        foreach (var car in Object.FindObjectsOfType<TrafficController>()) Object.Destroy(car.gameObject);
    }

    [Fact]
    public void ASingleRaceRunsFromTheCountDownToTheResults()
    {
        // Tile 3 is the third single race, stored as SingleRaceData[2].
        StartSingleRace(3);
        Assert.Equal(RaceStatus.Racing, Player.raceStatus);
        Assert.Contains("Lap: 1/3", Screen);
        // Six bikes: the player and the five AI riders named below.
        Assert.Equal(6, Object.FindObjectsOfType<BaseMotoController>().Length);
        Do("wait 70");
        string screen = Screen;
        Assert.Contains("RaceResultController:", screen);
        foreach (var name in new[] { "Bob", "Max", "Rossi", "Marquez", "Lorenzo", "Stoner" }) Assert.Contains(name, screen);
        var race = LevelLoadManager.Instance.playerData.SingleRaceData[2];
        var mine = race.GetPlayerRaceResult();
        // The reward is taken by position from the track's list: second place, for example, pays
        // getRewards(1).
        Assert.Equal(race.trackInfo.getRewards(mine.RacePosition - 1), mine.gold);
        Assert.Equal(5000 + mine.gold, SoomlaManager.Instance.GetBalance());
        Assert.True(mine.RacePosition <= 3);
        Assert.Contains("Ads: banner hidden at TOP", Log);
        Assert.Contains("Ads: full screen shown", Log);
        // The local server's leaderboard for mode 0 must list Bob with the gold won as score.
        string board = new HttpClient().GetStringAsync(server.Url + "getTopHighScoreWithModeID/0/").Result;
        Assert.Contains("\"username\":\"Bob\"", board);
        Assert.Contains("\"score\":" + mine.gold, board);
        // After a relaunch the finish is still recorded, the fourth race is unlocked, and the
        // detail shows the best time in the game's own format.
        Launch();
        Assert.True(LevelLoadManager.Instance.playerData.SingleRaceData[2].IsFinished);
        Do("tap MainMenuBikeSelection OnPlayButtonClicked", "tap MenuSelectGameMode OnSingleRaceBtnclicked");
        Assert.False(Object.FindObjectsOfType<RaceItemController>()[3].lockIcon.gameObject.activeSelf);
        Do("tap RaceItemController#3 OnItemClicked");
        Assert.Contains("Best Time: " + Utils.ConvertTimeFormat(mine.RaceTime) + "s", Screen);
    }

    [Fact]
    public void ALapEndsAtTheLastWaypointAndTheLastLapFinishesTheRace()
    {
        StartSingleRace();
        Do("wait 0.1");
        // Just after the start the lap bar is about empty.
        Assert.InRange(Hud.lapPercent.fillAmount, -0.1f, 0.05f);
        float lastZ = Player.transform.position.z;
        var laps = new System.Collections.Generic.List<int>();
        // Polls every 0.1 s, for at most 800 steps or 80 game seconds, while the player is still
        // racing.
        for (int i = 0; i < 800 && Player.raceStatus == RaceStatus.Racing; i++)
        {
            Do("wait 0.1");
            // Each lap number is recorded once, when it first shows.
            if (Player.currentLap > laps.Count)
            {
                laps.Add(Player.currentLap);
                // Every lap but the last puts the rider back one lap length.
                if (Player.currentLap < 3) Assert.True(Player.transform.position.z < lastZ - RaceManager.Instance.LapLenght + 100);
            }
            lastZ = Player.transform.position.z;
        }
        Assert.Equal(new[] { 1, 2, 3 }, laps);
        Assert.Equal(RaceStatus.Finished, Player.raceStatus);
        Assert.True(Player.FinishTime < float.PositiveInfinity);
        Do("wait 2");
        // With traffic gone the player finishes first.
        Assert.Equal(1, Player.Order);
    }

    [Fact]
    public void ThrottleBrakeSteerButtonsAndTiltChangeTheRide()
    {
        // Manual throttle and steering by buttons, set before the race reads them.
        GameConst.autoAccelerater = 0;
        GameConst.useSteerControl = 1;
        StartSingleRace();
        // Without auto-accelerate the bike stays still until the throttle is pressed.
        Assert.True(Player.motoEngine.speed < 1);
        Do("tap IngameHUDMenuController OnAccBtnPressed", "wait 2");
        float fast = Player.motoEngine.speed;
        Assert.True(fast > 20);
        Do("tap IngameHUDMenuController OnAccBtnReleased", "tap IngameHUDMenuController OnBrakeBtnPressed", "wait 1");
        // Braking for one second must take away at least 20 of the speed reached.
        Assert.True(Player.motoEngine.speed < fast - 20);
        Do("tap IngameHUDMenuController OnBrakeBtnReleased", "tap IngameHUDMenuController OnAccBtnPressed", "wait 2", "tap IngameHUDMenuController OnTurnLeftBtnPressed", "wait 0.5");
        // The yaw wraps past 360, so a turn to the left reads as above 180.
        Assert.True(Player.transform.eulerAngles.y > 180);
        Do("tap IngameHUDMenuController OnTurnLeftBtnReleased");
        // Switching to tilt and resetting the rotation, a tilt of 0.5 on x turns right, to a yaw
        // between 1 and 90.
        GameConst.useSteerControl = 0;
        Player.transform.rotation = Quaternion.identity;
        Input.acceleration = new Vector3(0.5f, 0, 0);
        Do("wait 0.5");
        Assert.InRange(Player.transform.eulerAngles.y, 1, 90);
    }

    [Fact]
    public void NitroTakesOneFromTheBalanceAndBoosts()
    {
        StartSingleRace();
        Do("wait 8");
        Do("tap IngameHUDMenuController OnNitroBtnPressed", "wait 3");
        // One nitro is taken from the three of the gift.
        Assert.Equal(2, SoomlaManager.Instance.GetBalance(SoomlaManager.VirtualG.NITRO));
        Assert.True(Player.motoEngine.IsNitorActive);
        // While nitro is active the speed goes above the bike's top speed; five seconds later it
        // has ended.
        Assert.True(Player.motoEngine.speed > Player.motoEngine.maxSpeed);
        Do("wait 5");
        Assert.False(Player.motoEngine.IsNitorActive);
    }

    [Fact]
    public void AKickInReachHitsAndOneOutOfReachMisses()
    {
        Do("tap MainMenuBikeSelection OnPlayButtonClicked", "tap MenuSelectGameMode OnSingleRaceBtnclicked", "tap RaceItemController#1 OnItemClicked",
            "tap MenuSingleRaceTrackDetail OnStartRaceClick", "wait 4");
        var near = RaceManager.Instance.AIMotoDrivers[0];
        var far = RaceManager.Instance.AIMotoDrivers[1];
        // One rider is 1.5 to the right, in reach, and the other 8 to the left, out of reach;
        // after two kicks only the near one is down.
        near.transform.position = Player.transform.position + new Vector3(1.5f, 0, 0);
        far.transform.position = Player.transform.position + new Vector3(-8f, 0, 0);
        Do("tap IngameHUDMenuController OnFightBtnPressed", "wait 1", "tap IngameHUDMenuController OnFightBtnPressed", "wait 1");
        Assert.Equal(0, near.driverHeath);
        Assert.Equal(1, far.driverHeath);
        // A rider in reach at the front, then on the same side one out of reach at the rear only: the second is missed.
        foreach (var (front, rear, side) in new[] { (RaceManager.Instance.AIMotoDrivers[2], RaceManager.Instance.AIMotoDrivers[4], -1f), (RaceManager.Instance.AIMotoDrivers[3], far, 1f) })
        {
            // Positions are in the player's frame: side -1 is the left and +1 the right; the rider
            // in front is then moved 100 forward out of the way.
            front.transform.position = Player.transform.TransformPoint(new Vector3(2.5f * side, 0, 2.5f));
            Do("tap IngameHUDMenuController OnFightBtnPressed", "wait 1");
            front.transform.position += new Vector3(0, 0, 100);
            rear.transform.position = Player.transform.TransformPoint(new Vector3(4.3f * side, 0, -2.5f));
            Do("tap IngameHUDMenuController OnFightBtnPressed", "wait 1");
            Assert.Equal(0, front.driverHeath);
            Assert.Equal(1, rear.driverHeath);
        }
    }

    [Fact]
    public void ATrafficCrashDownsTheRiderWhoRecovers()
    {
        StartSingleRace();
        // A traffic car is dropped 5 above and 2 ahead, facing the player; within 0.2 s the rider
        // is down, and 25 s later up and riding above 20.
        var car = (GameObject)Object.Instantiate(Resources.Load<GameObject>("car1"), Player.transform.position + new Vector3(0, 5, 2), Quaternion.Euler(0, 180, 0));
        Do("wait 0.2");
        Assert.Equal(0, Player.driverHeath);
        Do("wait 25");
        Assert.Equal(1, Player.driverHeath);
        Assert.True(Player.motoEngine.speed > 20);
    }

    [Fact]
    public void AnOffTrackRiderRespawnsAndRidingBackwardsWarns()
    {
        StartSingleRace();
        Do("wait 3");
        // At x -40 the rider is off the track and is put back near the middle within 1.5 s.
        Player.transform.position = new Vector3(-40, 0, Player.transform.position.z);
        Do("wait 1.5");
        Assert.InRange(Player.transform.position.x, -1, 1);
        // Facing the other way makes the HUD show its warning.
        Player.transform.rotation = Quaternion.Euler(0, 180, 0);
        Do("wait 2");
        Assert.True(Hud.warningText.gameObject.activeSelf);
    }

    [Fact]
    public void ARiderStuckAtFullThrottleRespawns()
    {
        StartSingleRace();
        Do("wait 3");
        // A top speed of 0 applied through Initialize keeps the bike still while the throttle is
        // held, which the game logs as stuck and answers with a respawn.
        Player.motoEngine.maxSpeed = 0;
        Player.motoEngine.Initialize();
        Do("wait 10");
        Assert.Contains("Bob respawned", Log);
        Assert.Contains("Stuck at waypoint", Log);
    }

    [Fact]
    public void AnAIRiderRespawnsOnceWhenOffRoadAndNotWhileItSitsOutACrash()
    {
        // Every AI rides at full throttle, so a downed one would count as stuck if it held it.
        for (var model = (MotoModel)0; model < MotoModel.Count; model++)
            Resources.Load<GameObject>(GameConst.motoPrefabPath + model).GetComponent<AIMotorDriverController>().minAccel = 0.92f;
        // The prefab change above comes before the race, so the spawned AI riders use it.
        StartSingleRace();
        Do("wait 3");
        var lost = RaceManager.Instance.AIMotoDrivers[0];
        var kicked = RaceManager.Instance.AIMotoDrivers[1];
        lost.transform.position = new Vector3(-40, 0, lost.transform.position.z);
        kicked.CallUnderAttacked();
        Do("wait 15");
        // The off-road rider respawns exactly once, counted line by line in the log; the kicked
        // one sits out its crash with no respawn.
        Assert.Single(Log.Split('\n'), line => line.StartsWith(lost.PlayerName + " respawned"));
        Assert.DoesNotContain(kicked.PlayerName + " respawned", Log);
    }

    [Fact]
    public void TheCameraFollowsTheBikeAndChanges()
    {
        StartSingleRace();
        var camera = IngameMenuManager.Instance.motorCamera;
        // The camera starts at the bike's first view and the camera button moves it to the second.
        Assert.Equal(Player.cameraView[0].position, camera.transform.position);
        Do("tap IngameHUDMenuController OnCamBtnClicked", "wait 0.1");
        Assert.Equal(Player.cameraView[1].position, camera.transform.position);
    }

    [Fact]
    public void ThePauseMenuResumesOpensOptionsAndShopReplaysAndLeaves()
    {
        StartSingleRace();
        Do("tap IngameHUDMenuController OnPauseButtonClicked");
        // Pausing stops time; Escape alternates between the HUD and the pause menu, setting the
        // time scale to 1 or 0.
        Assert.Equal(0, Time.timeScale);
        Assert.Contains("IngameMainMenuController:", Screen);
        Do("key Escape");
        Assert.Contains("IngameHUDMenuController:", Screen);
        Assert.Equal(1, Time.timeScale);
        Do("key Escape");
        Assert.Contains("IngameMainMenuController:", Screen);
        Assert.Equal(0, Time.timeScale);
        Do("tap IngameMainMenuController OnOptionButtonClicked");
        Assert.Contains("IngameMenuOption:", Screen);
        // Turning tilt on and off again leaves the audio unpaused and steering by buttons off.
        Do("set IngameMenuOption.useAccelerationBtn true", "set IngameMenuOption.useAccelerationBtn false");
        Assert.False(AudioListener.pause);
        Assert.Equal(0, GameConst.useSteerControl);
        Do("key Escape", "tap IngameMainMenuController OnShopButtonClicked");
        Assert.Contains("IngameMenuShopController:", Screen);
        var loading = IngameMenuManager.Instance.loading;
        // New game shows the loading panel at once; one second later the rider is idle at the
        // start again.
        Do("key Escape", "tap IngameMainMenuController OnNewGameButtonClicked");
        Assert.True(loading.gameObject.activeSelf);
        Do("wait 1");
        Assert.Equal(RaceStatus.Idle, Player.raceStatus);
        Do("tap IngameHUDMenuController OnPauseButtonClicked", "tap IngameMainMenuController OnMainMenuButtonClicked", "wait 1");
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }

    [Fact]
    public void TheInRaceShopShowsTheBalancesSellsNitroAndGoesBack()
    {
        StartSingleRace();
        Do("tap IngameHUDMenuController OnPauseButtonClicked", "tap IngameMainMenuController OnShopButtonClicked");
        var shop = Object.FindObjectOfType<IngameMenuShopController>();
        // The coin label ends with a space; the balances are 5000 gold and 3 nitro.
        Assert.Equal(("5000 ", "3"), (shop.totalCoin.text, shop.totalNitro.text));
        Do("tap IngameMenuShopController OnNitroPackage1Click");
        // The first nitro package takes 1000 gold for one nitro: 5000 to 4000 and 3 to 4, and the
        // label follows.
        Assert.Equal((4000, 4), (SoomlaManager.Instance.GetBalance(), SoomlaManager.Instance.GetBalance(SoomlaManager.VirtualG.NITRO)));
        Assert.Equal("4", shop.totalNitro.text);
        Do("key Escape");
        Assert.Contains("IngameMainMenuController:", Screen);
    }

    [Fact]
    public void TheResultButtonsPlayAgainAndGoToTheMainMenu()
    {
        Do("tap MainMenuBikeSelection OnPlayButtonClicked", "tap MenuSelectGameMode OnChampionBtnclicked", "tap RaceItemController#1 OnItemClicked",
            "tap MenuChampionShipDetail OnRacebtnClicked", "wait 11");
        ClearTraffic();
        // Play again starts another race from the results after the first track of the cup.
        Do("wait 70", "tap RaceResultController OnPlayAgainBtnClicked", "wait 11");
        ClearTraffic();
        Do("wait 70");
        Assert.Contains("RaceResultController:", Screen);
        Assert.NotNull(LevelLoadManager.Instance.playerData.ChampionShipData[0].Tracks[1].GetPlayerRaceResult());
        Do("tap RaceResultController OnMainMenuBtnClicked", "wait 2");
        Assert.Contains("MainMenuBikeSelection:", Screen);
    }

    /// <summary>Downs a rider a few seconds before the player finishes, and waits for the results.</summary>
    static void KnockDownARiderNearTheEnd()
    {
        // 28 s in, the first AI rider is downed, and 42 s more make the 70 s the player needs to
        // finish.
        Do("wait 28");
        RaceManager.Instance.AIMotoDrivers[0].CallUnderAttacked();
        Do("wait 42");
    }

    [Fact]
    public void AChampionshipRunsTrackAfterTrackToItsFinalStandings()
    {
        Do("tap MainMenuBikeSelection OnPlayButtonClicked", "tap MenuSelectGameMode OnChampionBtnclicked", "tap RaceItemController#1 OnItemClicked",
            "tap MenuChampionShipDetail OnRacebtnClicked", "wait 11");
        ClearTraffic();
        KnockDownARiderNearTheEnd();
        Assert.Contains("RaceResultController:", Screen);
        // The next race shows the cup's second track, Desert Run, before it starts.
        Do("tap RaceResultController OnNextRaceBtnClicked");
        Assert.Contains("IngameChampionshipTrackDetail: Desert Run", Screen);
        Do("tap IngameChampionshipTrackDetail StartRace", "wait 11");
        ClearTraffic();
        KnockDownARiderNearTheEnd();
        var cup = LevelLoadManager.Instance.playerData.ChampionShipData[0];
        Assert.True(cup.IsFinished);
        // The standings hold positions 1 to 6, sorted by total time from lowest to highest.
        Assert.Equal(Enumerable.Range(1, 6), cup.finalResults.Select(r => r.RacePosition));
        Assert.Equal(cup.finalResults.Select(r => r.RaceTime).OrderBy(t => t), cup.finalResults.Select(r => r.RaceTime));
        var first = cup.Tracks[0].GetPlayerRaceResult();
        var second = cup.Tracks[1].GetPlayerRaceResult();
        // The player's totals are the sums of the two tracks, and the cup gold is added to the
        // 5000.
        Assert.Equal(first.RaceTime + second.RaceTime, cup.playerFinalResult.RaceTime);
        Assert.Equal(first.gold + second.gold, cup.playerFinalResult.gold);
        Assert.Equal(5000 + cup.playerFinalResult.gold, SoomlaManager.Instance.GetBalance());
        // Riders who had not finished ride on until the results are read, so none below the winner shows a shorter time,
        // and the player, who won both tracks, wins the standings.
        Assert.Equal((1, 1, "Bob"), (first.RacePosition, second.RacePosition, cup.finalResults[0].PlayerName));
        foreach (var track in cup.Tracks) Assert.All(track.raceResults, r => Assert.True(r.RaceTime >= track.raceResults[0].RaceTime));
    }

    [Fact]
    public void TheGameClearGameOverNewGameAndHighScoreMenusOpen()
    {
        StartSingleRace();
        // Each menu is opened directly by its manager and must replace what was on screen.
        Do("tap IngameMenuManager ShowGameClearMenu");
        Assert.Contains("IngameGameClearController:", Screen);
        Do("tap IngameMenuManager ShowGameOverMenu");
        Assert.Contains("IngameGameOverController:", Screen);
        Do("tap MenuManager ShowMenu IngameNewGameMenu");
        Assert.Contains("IngameNewGameMenu:", Screen);
        Do("tap IngameMenuManager ShowHighScore");
        Assert.Contains("IngameHighScoreController:", Screen);
    }
}
