/*
 * Callback delegate types for a social profile API, mostly grouped as success, failure and cancel
 * handlers per action, plus a provider contract. Every failure delegate takes a single message
 * string.
 */
using System.Collections.Generic;

namespace Soomla.Profile
{
    public delegate void AppRequestFailed(string message);
    public delegate void AppRequestSuccess(string requestId, List<string> recipients);
    public delegate void ContactsFailed(string message);
    public delegate void ContactsSuccess(SocialPageData<UserProfile> contactsData);
    public delegate void FailureHandler(string message);
    public delegate void FeedFailed(string message);
    public delegate void FeedSuccess(SocialPageData<string> feedData);
    public delegate void GetUserProfileFailed(string message);
    public delegate void GetUserProfileSuccess(UserProfile userProfile);

    /// <summary>
    /// A provider is configured with string key-value parameters and reports through
    /// IsNativelyImplemented whether it has a native implementation.
    /// </summary>
    public interface IProvider
    {
        void Configure(Dictionary<string, string> providerParams);

        bool IsNativelyImplemented();
    }

    /// <summary>
    /// Cancel callbacks take no arguments.
    /// </summary>
    public delegate void InviteCancelled();
    public delegate void InviteFailed(string message);
    public delegate void InviteSuccess(string requestId, List<string> invitedIds);
    public delegate void LoginCancelled();
    public delegate void LoginFailed(string message);
    public delegate void LoginSuccess();
    public delegate void LogoutFailed(string message);
    public delegate void LogoutSuccess();
    /// <summary>
    /// Generic success callbacks: SingleObjectSuccess passes one result of type T, and
    /// SocialPageDataSuccess passes a SocialPageData page of T.
    /// </summary>
    public delegate void SingleObjectSuccess<T>(T result);
    public delegate void SocialActionCancel();
    public delegate void SocialActionFailed(string message);
    public delegate void SocialActionSuccess();
    public delegate void SocialPageDataSuccess<T>(SocialPageData<T> pageData);
    public delegate void UserProfileFailed(string message);
    public delegate void UserProfileSuccess(UserProfile userProfile);
}
