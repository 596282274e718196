/*
 * Tests tap the social profile actions, then check the Facebook login state and the story, status,
 * image and invite lines in the log. The constructor registers Bob, and because xUnit builds a new
 * class instance for each test, every test starts with that player.
 */
using Soomla.Profile;
using UnityEngine;
using Xunit;

public class SocialTests : GameTest
{
    public SocialTests() => Register("Bob");

    [Fact]
    public void SharingWithNobodyLoggedInLogsInThenPostsTheStoryWithTheHighScore()
    {
        APIConsts.highScore = 4200;
        // With nobody logged in, this single tap must both log in and post, and the story text
        // must carry the current high score of 4200.
        Do("tap SocialProfileManager UpdateStory");
        Assert.True(SoomlaProfile.IsLoggedIn(Provider.FACEBOOK));
        Assert.Contains("Profile: Bob logged in to FACEBOOK", Log);
        Assert.Contains("UPDATE_STORY on FACEBOOK", Log);
        Assert.Contains("I got 4200 score. So excited!!!", Log);
    }

    [Fact]
    public void AfterTheMainMenuIsLoadedAgainOneShareLogsInOnceAndPostsOnce()
    {
        Do("tap MainMenuManager ShowMenuSelectLevel", "tap MenuSelectLevel OnButtonEasyClicked", "wait 1");
        // The log length is taken before the share, so only lines written by this tap are counted
        // and earlier menu loads cannot add matches.
        int logs = Log.Length;
        Do("tap SocialProfileManager UpdateStory");
        string share = Log.Substring(logs);
        Assert.Single(share.Split('\n'), line => line.Contains("logged in to FACEBOOK"));
        Assert.Single(share.Split('\n'), line => line.Contains("UPDATE_STORY on FACEBOOK"));
    }

    [Fact]
    public void UploadStatusAndInvitePostAndLogoutLogsOut()
    {
        Do("tap SocialProfileManager Loggin", "tap SocialProfileManager UploadScreenShoot", "tap SocialProfileManager UpdateStatus", "tap SocialProfileManager InviteFriend");
        Assert.Contains("UPLOAD_IMAGE on FACEBOOK", Log);
        Assert.Contains("UPDATE_STATUS on FACEBOOK: I LOVE SOOMLA", Log);
        Assert.Contains("Profile: invite on FACEBOOK: Hero Twist | Invite you to play game", Log);
        Do("tap SocialProfileManager Logout");
        Assert.False(SoomlaProfile.IsLoggedIn(Provider.FACEBOOK));
    }
}
