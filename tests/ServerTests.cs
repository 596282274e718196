/*
 * Integration tests drive the game against a local GameServer over HTTP, covering user creation,
 * high-score upload, the leaderboard screen, startup data and a failed registration. Tests that
 * build their own server store it in the shared server field, which OtherPlayer reads for its URL.
 * A test then calls Launch, registers a local player and taps menu actions through Do before
 * asserting on Screen, Log and APIConsts.
 */
using System.Net.Http;
using System.Text;
using UnityEngine;
using Xunit;

public class ServerTests : GameTest
{
    /// <summary>Another player of the game, registered and scored through the server's own calls.</summary>
    void OtherPlayer(string name, int score)
    {
        var http = new HttpClient();
        // Creates the user and reads back the raw response body; the id is then pulled out by
        // pattern instead of by deserialising the JSON.
        string user = http.PostAsync(server.Url + "createuser", new StringContent("{\"device_id\":\"" + name + "-phone\",\"username\":\"" + name + "\",\"register_date\":\"\"}")).Result.Content.ReadAsStringAsync().Result;
        // If the response holds no numeric id, the group value is empty and int.Parse throws, so
        // the test fails at setup, not at its assertions.
        int id = int.Parse(System.Text.RegularExpressions.Regex.Match(user, "\"id\":(\\d+)").Groups[1].Value);
        // Wait blocks until the score request completes, so the score is on the server before the
        // caller goes on.
        http.PostAsync(server.Url + "updateHighScore", new StringContent("{\"gamename\":\"\",\"user_id\":" + id + ",\"score\":" + score + ",\"gamemode\":0,\"level\":0,\"total_play\":1,\"daily_play\":1,\"last_date_play\":\"2026-12-14\"}", Encoding.UTF8)).Wait();
    }

    [Fact]
    public void TheLeaderboardListsScoresBestFirstAndKeepsTheLocalIdentity()
    {
        // The instance is also kept in a local so this test can dispose it at the end, even though
        // the field is shared.
        var own = new GameServer(FreePort(), 100);
        server = own;
        Launch();
        Register("Bob");
        int id = APIConsts.userid;
        // Ann and Cid score below and above Bob's 3000, so a best-first list must put Bob in the
        // middle.
        OtherPlayer("Ann", 100);
        OtherPlayer("Cid", 9000);
        APIConsts.highScore = 3000;
        GameHelper.Instance.AltaRix.UpdateHighScoreInServer();
        Do("wait 1", "tap MainMenuBikeSelection OnHighScoreButtonClicked", "wait 2");
        // The order 9000, 3000, 100 shows descending sorting across users made by the server calls
        // and by the game.
        Assert.Contains("MenuHighScoreController: Cid | 9000 | Bob | 3000 | Ann | 100", Screen);
        Assert.Equal("Bob", APIConsts.userName);
        Assert.Equal(id, APIConsts.userid);
        own.Dispose();
    }

    [Fact]
    public void AServerStartedAgainOnItsFileKnowsTheUserAndKeepsItsBestScore()
    {
        // A new temp file name for each run keeps state persisted by earlier runs out of this
        // test.
        string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "server-" + System.Guid.NewGuid().ToString("N") + ".json");
        server = new GameServer(FreePort(), 100, file);
        Launch();
        Register("Bob");
        APIConsts.highScore = 5000;
        GameHelper.Instance.AltaRix.UpdateHighScoreInServer();
        Do("wait 1");
        server.Dispose();
        // The second server uses a new port but the same file, so anything it knows of Bob must
        // come from what the first one wrote.
        server = new GameServer(FreePort(), 100, file);
        Launch();
        // This score is lower than the stored 5000, and the leaderboard check below expects the
        // better score to stay.
        APIConsts.highScore = 2000;
        GameHelper.Instance.AltaRix.UpdateHighScoreInServer();
        Do("wait 1", "tap MainMenuBikeSelection OnHighScoreButtonClicked", "wait 2");
        Assert.DoesNotContain("was not present", Log);
        Assert.Contains("MenuHighScoreController: Bob | 5000", Screen);
        server.Dispose();
        System.IO.File.Delete(file);
    }

    [Fact]
    public void AUserIsCreatedWithTheGivenDeviceAndName()
    {
        Register("Bob");
        GameHelper.Instance.AltaRix.CreateUserInServer("zed-phone", "Zed");
        Do("wait 1");
        Assert.Equal("Zed", GameHelper.Instance.AltaRix.userInfo.Data.UserName);
        Assert.Equal("zed-phone", GameHelper.Instance.AltaRix.userInfo.Data.DeviceID);
    }

    [Fact]
    public void TheStartUpDataReadsTheUsersOwnScoresAndSkipsAMissingSection()
    {
        Register("Bob");
        APIConsts.highScore = 4000;
        GameHelper.Instance.AltaRix.UpdateHighScoreInServer();
        Do("wait 1");
        Launch();
        Assert.Equal(4000, GameHelper.Instance.AltaRix.userInfo.Data.highScores[0].Score);
        // This config holds only the adsinfo section; the assertion after it shows the ad data is
        // still read when other sections are absent.
        GameHelper.Instance.AltaRix.gameConfig.Data.parse("{\"adsinfo\":[{\"id\":2,\"game_id\":1,\"banner_id\":\"b2\",\"fullscreen_id\":\"\",\"video_id\":\"\",\"link_id\":\"\",\"popup_id\":\"\"}]}");
        Assert.Equal("b2", GameHelper.Instance.AltaRix.adServer.Data.BannerID);
    }

    [Fact]
    public void ATokenErrorHandsTheRequestToTheWaitingControllerAndTheNameIsKeptForTheNextStart()
    {
        // Points the game at a port where this test starts no server, so the registration requests
        // cannot succeed.
        APIConsts.SERVER_URL = "http://127.0.0.1:" + FreePort() + "/gameapi/";
        Register("Bob");
        Assert.Contains("Refresh Token:", Log);
        Assert.True(APIConsts.userid <= 0);
        Assert.Equal("Bob", APIConsts.userName);
        Launch();
        Assert.True(APIConsts.userid > 0);
    }
}
