// Stand-in for the Soomla Profile plug-in (social sign-in and sharing): a sign-in service is not rebuilt.
// Login gives a local profile for the player's name; the story, status, screenshot and invite are logged
// with what the game sent and reported finished through the events.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Soomla
{
    public class Reward : SoomlaEntity
    {
        protected Reward(string id, string name) : base(name, "", id) { }
    }

    public class BadgeReward : Reward
    {
        public BadgeReward(string id, string name) : base(id, name) { }
    }
}

namespace Soomla.Profile
{
    public enum Provider { FACEBOOK, TWITTER, GOOGLE }

    public enum SocialActionType { UPDATE_STATUS, UPDATE_STORY, UPLOAD_IMAGE, GET_CONTACTS, GET_FEED, INVITE }

    public class UserProfile
    {
        public Provider Provider;
        public string ProfileId, Username, FirstName;
    }

    public class SocialPageData<T>
    {
    }

    public static class ProfileEvents
    {
        public static Action OnSoomlaProfileInitialized = delegate { };
        public static Action<UserProfile, bool, string> OnLoginFinished = delegate { };
        public static Action<Provider, SocialActionType, string> OnSocialActionStarted = delegate { };
        public static Action<Provider, SocialActionType, string> OnSocialActionFinished = delegate { };
        public static Action<Provider, string> OnInviteStarted = delegate { };
        public static Action<Provider, string, List<string>, string> OnInviteFinished = delegate { };
        public static Action<Provider, string, string> OnInviteFailed = delegate { };
        public static Action<Provider, string> OnInviteCancelled = delegate { };
    }

    public static class SoomlaProfile
    {
        static Dictionary<Provider, UserProfile> loggedIn = new Dictionary<Provider, UserProfile>();

        public static void Initialize() => ProfileEvents.OnSoomlaProfileInitialized();
        public static bool IsLoggedIn(Provider provider) => loggedIn.ContainsKey(provider);

        public static void Login(Provider provider, string payload = "")
        {
            var profile = new UserProfile { Provider = provider, ProfileId = "local-" + APIConsts.userName, Username = APIConsts.userName, FirstName = APIConsts.userName };
            loggedIn[provider] = profile;
            Debug.Log("Profile: " + profile.Username + " logged in to " + provider);
            ProfileEvents.OnLoginFinished(profile, false, payload);
        }

        public static void Logout(Provider provider)
        {
            loggedIn.Remove(provider);
            Debug.Log("Profile: logged out of " + provider);
        }

        static void Act(Provider provider, SocialActionType type, string payload, string what)
        {
            ProfileEvents.OnSocialActionStarted(provider, type, payload);
            Debug.Log("Profile: " + type + " on " + provider + ": " + what);
            ProfileEvents.OnSocialActionFinished(provider, type, payload);
        }

        public static void UpdateStoryDialog(Provider provider, string name, string caption, string description, string link, string picture, string payload = "") =>
            Act(provider, SocialActionType.UPDATE_STORY, payload, string.Join(" | ", name, caption, description, link, picture));

        public static void UpdateStatus(Provider provider, string status, string payload = "", Reward reward = null, bool showConfirmation = false) =>
            Act(provider, SocialActionType.UPDATE_STATUS, payload, status);

        public static void UploadCurrentScreenShot(MonoBehaviour mb, Provider provider, string title, string message, string payload = "") =>
            Act(provider, SocialActionType.UPLOAD_IMAGE, payload, title + " | " + message);

        public static void Invite(Provider provider, string inviteMessage, string dialogTitle, string payload = "")
        {
            ProfileEvents.OnInviteStarted(provider, payload);
            Debug.Log("Profile: invite on " + provider + ": " + dialogTitle + " | " + inviteMessage);
            ProfileEvents.OnInviteFinished(provider, Guid.NewGuid().ToString("N"), new List<string>(), payload);
        }
    }
}
