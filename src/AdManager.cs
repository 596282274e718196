/*
 * Shows a banner and a full-screen interstitial through Google Mobile Ads, each skipped whenever
 * APIConsts.IsRemovedAds is above zero. The first ShowBanner makes and loads the banner, and later
 * calls show that same view with the first call's size and position. CacheFullScreen loads an
 * interstitial, and ShowFullScreen calls it first when none is loaded.
 */
using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Banner and full-screen ads. Nothing is shown once the player has removed the ads.
/// </summary>
public class AdManager : MonoBehaviour
{
    public string bannerUnitId = "banner";

    public string fullScreenUnitId = "fullscreen";

    private BannerView bannerView;

    private InterstitialAd interstitial;

    public void ShowBanner(AdPosition position, int width, int height)
    {
        if (APIConsts.IsRemovedAds > 0)
        {
            return;
        }
        if (bannerView == null)
        {
            bannerView = new BannerView(bannerUnitId, new AdSize(width, height), position);
            bannerView.LoadAd(new AdRequest.Builder().Build());
        }
        bannerView.Show();
    }

    public void HideBanner(AdPosition position)
    {
        if (bannerView != null)
        {
            bannerView.Hide();
        }
    }

    /// <summary>
    /// Loads a full-screen ad ahead of ShowFullScreen.
    /// </summary>
    public void CacheFullScreen()
    {
        if (APIConsts.IsRemovedAds > 0)
        {
            return;
        }
        // Each call replaces any earlier interstitial with a new one.
        interstitial = new InterstitialAd(fullScreenUnitId);
        interstitial.LoadAd(new AdRequest.Builder().Build());
    }

    public void ShowFullScreen()
    {
        if (APIConsts.IsRemovedAds > 0)
        {
            return;
        }
        if (interstitial == null || !interstitial.IsLoaded())
        {
            CacheFullScreen();
        }
        interstitial.Show();
    }
}
