// Stand-in for the Google Mobile Ads plug-in: an ad service is not rebuilt; the banner and the interstitial
// log what they would show.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public int Width, Height;
        public AdSize(int width, int height) { Width = width; Height = height; }
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message;
    }

    public class BannerView
    {
        readonly string unit;
        readonly AdSize size;
        readonly AdPosition position;
        public BannerView(string adUnitId, AdSize adSize, AdPosition position) { unit = adUnitId; size = adSize; this.position = position; }
        public void LoadAd(AdRequest request) => Debug.Log("Ads: banner " + unit + " loaded");
        public void Show() => Debug.Log("Ads: banner shown at " + position + " (" + size.Width + "x" + size.Height + ")");
        public void Hide() => Debug.Log("Ads: banner hidden at " + position);
    }

    public class InterstitialAd
    {
        readonly string unit;
        bool loaded;
        public InterstitialAd(string adUnitId) { unit = adUnitId; }
        /// <summary>
        /// LoadAd marks the ad loaded at once in this stub, whereas the Google Mobile Ads plug-in
        /// loads it asynchronously and IsLoaded stays false until an ad arrives.
        /// </summary>
        public void LoadAd(AdRequest request) { loaded = true; Debug.Log("Ads: full screen " + unit + " cached"); }
        public bool IsLoaded() => loaded;
        public void Show() { loaded = false; Debug.Log("Ads: full screen shown"); }
    }
}
