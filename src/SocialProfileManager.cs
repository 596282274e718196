/*
 * Connects the game to Facebook through the Soomla profile library for login, story posts,
 * screenshot uploads, status updates and invites. Start hooks the static profile events and then
 * initializes the library. The initialized event sets isInit, which the screenshot and story
 * methods require. When the user is not logged in, those methods start a login carrying the
 * fbStory payload, and OnLoginFinished resumes into UpdateStory when that payload comes back.
 */
using UnityEngine;
using Soomla.Profile;
using Soomla;
using System.Collections.Generic;
public class SocialProfileManager : MonoBehaviour
{
    public bool isInit;
    Provider targetProvider = Provider.FACEBOOK;
    Reward reward = new BadgeReward("example_reward", "Example Social Reward");
    string fbStory = "FbStory";

    void Start()
    {
        // Handlers are attached before Initialize so the initialized event, and with it isInit, is
        // not missed.
        RegisterEvent();

        SoomlaProfile.Initialize();

        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Small);
    }

    void RegisterEvent()
    {
        //SoomlaProfile initialized event
        ProfileEvents.OnSoomlaProfileInitialized += OnInitializedFinish;
        ProfileEvents.OnLoginFinished += OnLoginFinished;
        ProfileEvents.OnSocialActionStarted += OnSocialActionStarted;
        ProfileEvents.OnInviteStarted += _pushEventInviteStarted;
        ProfileEvents.OnInviteFinished += _pushEventInviteFinished;
        ProfileEvents.OnInviteFailed += _pushEventInviteFailed;
        ProfileEvents.OnInviteCancelled += _pushEventInviteCancelled;
    }

    /// <summary>
    /// The profile events are static, so a destroyed manager stops answering them.
    /// </summary>
    void OnDestroy()
    {
        ProfileEvents.OnSoomlaProfileInitialized -= OnInitializedFinish;
        ProfileEvents.OnLoginFinished -= OnLoginFinished;
        ProfileEvents.OnSocialActionStarted -= OnSocialActionStarted;
        ProfileEvents.OnInviteStarted -= _pushEventInviteStarted;
        ProfileEvents.OnInviteFinished -= _pushEventInviteFinished;
        ProfileEvents.OnInviteFailed -= _pushEventInviteFailed;
        ProfileEvents.OnInviteCancelled -= _pushEventInviteCancelled;
    }

    void OnInitializedFinish()
    {
        SoomlaUtils.LogDebug("Soomla Init", "SoomlaProfile Initialized !");
        isInit = true;
    }

    void Update()
    {

    }

    /// <summary>
    /// Builds a timestamped PNG path under the persistent data folder, for example screen_640x1136_
    /// followed by the current time for a 640 by 1136 capture.
    /// </summary>
    static string ScreenShotName(int width, int height)
    {
        return string.Format("{0}/screen_{1}x{2}_{3}.png",Application.persistentDataPath, width, height,System.DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss"));
    }

    /// <summary>
    /// Scales a length from a 640-wide layout to the screen: 320 on a 1080-wide screen gives 540.
    /// </summary>
    float timesW(float f)
    {
        return (float)(f / 640d) * Screen.width;
    }

    /// <summary>
    /// Same scaling against a 1136-tall layout: 568 on a 1920-tall screen gives 960.
    /// </summary>
    float timesH(float f)
    {
        return (float)(f / 1136d) * Screen.height;
    }

    public void UploadScreenShoot()
    {
        if (!isInit)
            return;
        // A logged-out user gets a login rather than an upload. Because that login carries
        // fbStory, finishing it opens the story dialog, not the upload.
        if (SoomlaProfile.IsLoggedIn(targetProvider))
        {
            SoomlaProfile.UploadCurrentScreenShot(this, targetProvider, "Awesome Hero Twist HighScore!", "Awesome Hero Twist HighScore!");
        }
        else
        {
            SoomlaProfile.Login(targetProvider, fbStory);
        }
    }

    public void UpdateStory()
    {
        Debug.LogError("Begin Update Story");
        if (!isInit)
        {
            Debug.LogError("Update Story Error, Not Init");
            return;
        }
        string appTitle = "Heavy Weapon II";
        string appCaption = "SyviVo";
        // The description reads APIConsts.highScore at call time, so a story resumed after login
        // shows the score as it is then.
        string description = "I got " + APIConsts.highScore + " score. So excited!!!";
        string picUrl = APIConsts.SHARE_PICTURE_URL;
        string linkUrl = APIConsts.ANDROID_RATE_LINK;

        if (Soomla.Profile.SoomlaProfile.IsLoggedIn(targetProvider))
        {
            SoomlaProfile.UpdateStoryDialog(targetProvider, appTitle, appCaption, description, linkUrl, picUrl, fbStory);
        }
        else
        {
            SoomlaProfile.Login(targetProvider, fbStory);
        }
        Debug.LogError("end Update Story");
    }

    public void UpdateStatus()
    {
        SoomlaProfile.UpdateStatus(targetProvider, "I LOVE SOOMLA ! http://www.soom.la", null, reward, false);
    }

    /// <summary>
    /// This login has no payload, so OnLoginFinished does not follow it with a story.
    /// </summary>
    public void Loggin()
    {
        SoomlaProfile.Login(targetProvider);
    }

    public void Logout()
    {
        SoomlaProfile.Logout(targetProvider);
    }

    public void InviteFriend()
    {
        SoomlaProfile.Invite(targetProvider, "Invite you to play game", "Hero Twist");
    }

    #region Event
    void OnLoginFinished(UserProfile profile, bool autoLogin, string message)
    {
        // Only logins started with the fbStory payload lead to the story dialog; any other message
        // is ignored.
        if (message == fbStory)
        {
            UpdateStory();
        }
    }

    #endregion

    #region Event
    void OnSocialActionStarted(Provider provider, SocialActionType type, string mes)
    {
    }
    #endregion

    #region Event
    void _pushEventInviteStarted(Provider provider, string payload)
    {
    }

    void _pushEventInviteFinished(Provider provider, string requestId, System.Collections.Generic.List<string> invitedIds, string payload)
    {
    }

    void _pushEventInviteFailed(Provider provider, string message, string payload)
    {
    }

    void _pushEventInviteCancelled(Provider provider, string payload)
    {

    }

    #endregion
}
