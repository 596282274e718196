/*
 * Tests first launch and relaunch: a new player is registered from the register menu, the starting
 * gift is checked, restarts reuse the same data folder, and the banner is checked. The base
 * constructor boots the game into an empty data folder before each test, so every test here starts
 * at the register menu. UpdateNoticeTests restarts the game against a second local server created
 * with 101, where the shared server has 100, and expects an update notice.
 */
using UnityEngine;
using Xunit;

public class BootTests : GameTest
{
    [Fact]
    public void FirstStartRegistersThePlayerAndTheRootShowsTheGift()
    {
        Assert.Contains("MainMenuRegister:", Screen);
        Register("Bob");
        // The root shows 5000 gold and the balance holds 3 nitro right after registering; these
        // are the starting gift checked across the other test files.
        Assert.Contains("MainMenuBikeSelection: 5000", Screen);
        Assert.Equal(3, SoomlaManager.Instance.GetBalance(SoomlaManager.VirtualG.NITRO));
        Assert.True(APIConsts.userid > 0);
        Assert.Equal("Bob", APIConsts.userName);
    }

    [Fact]
    public void AnEmptyNameIsRefused()
    {
        // An empty name leaves the register menu on screen and assigns no positive id.
        Register("");
        Assert.Contains("MainMenuRegister:", Screen);
        Assert.True(APIConsts.userid <= 0);
    }

    [Fact]
    public void AStoredNameWithoutIdRegistersAgainAtStart()
    {
        // The name is set with no id before the relaunch, so Boot finds a name but no id and must
        // register again on its own.
        APIConsts.userName = "Ann";
        Launch();
        Assert.Contains("MainMenuBikeSelection:", Screen);
        Assert.True(APIConsts.userid > 0);
    }

    [Fact]
    public void ARestartKeepsTheGoldAndGivesTheGiftOnce()
    {
        Register();
        // Spending 1000 of the 5000 and restarting gives 4000, not 9000: the balance is read back
        // from the data folder and the gift is not paid a second time.
        SoomlaManager.Instance.TakeItem(1000);
        Launch();
        Assert.Equal(4000, SoomlaManager.Instance.GetBalance());
        Assert.Contains("MainMenuBikeSelection: 4000", Screen);
    }

    [Fact]
    public void TheMainMenuShowsTheBanner()
    {
        Register();
        Assert.Contains("Ads: banner shown at TOP", Log);
    }
}

public class UpdateNoticeTests : GameTest
{
    /// <summary>
    /// Owns its own port, so it can run beside the shared server; only this class points the game
    /// at it.
    /// </summary>
    readonly GameServer newer = new GameServer(FreePort(), 101);

    [Fact]
    public void ANewerServerVersionShowsTheUpdateNoticeOncePerLaunch()
    {
        Register();
        // The protected field is read by Launch when it sets GAME_SERVER_URL, so it must change
        // before the restart.
        server = newer;
        Launch();
        Assert.Contains("MainMenuUpdateVersion:", Screen);
        Do("tap MainMenuUpdateVersion OpenRateLink");
        Assert.Contains("OpenURL", Log);
        Do("tap MainMenuUpdateVersion OnBackButtonClicked", "wait 1");
        Assert.Contains("MainMenuBikeSelection:", Screen);
        // Showing the main menu again in the same launch must not bring the notice back.
        Do("tap MainMenuManager ShowMainMenu", "wait 1");
        Assert.DoesNotContain("MainMenuUpdateVersion:", Screen);
    }

    public override void Dispose()
    {
        // Only this class's server is released here; the shared one is never disposed by a test.
        newer.Dispose();
        base.Dispose();
    }
}
