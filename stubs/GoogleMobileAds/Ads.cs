// Stand-in for Google Mobile Ads (AdMob): no network; ads load at once, Show logs, an interstitial's close event fires after Show.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize(320, 50);

        public readonly int width, height;

        public AdSize(int width, int height) { this.width = width; this.height = height; }

        public override string ToString() { return width + "x" + height; }
    }

    public enum AdPosition { Bottom }

    public class BannerView
    {
        public readonly string adUnitId;
        public readonly AdSize size;
        public readonly AdPosition position;
        public bool isLoaded { get; private set; }
        public bool isShown { get; private set; }
        public bool isDestroyed { get; private set; }

        public BannerView(string adUnitId, AdSize size, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.size = size;
            this.position = position;
            Debug.Log("BannerView: created " + adUnitId + " " + size + " at " + position);
        }

        public void LoadAd(AdRequest request)
        {
            if (isDestroyed) { Debug.Log("BannerView: LoadAd on a destroyed banner, ignored"); return; }
            // LoadAd marks the banner loaded but not shown, and only Show sets isShown. With
            // Google Mobile Ads, a banner appears on screen once it has loaded, without a Show
            // call.
            isLoaded = true;
            Debug.Log("BannerView: loaded " + adUnitId);
        }

        public void Show()
        {
            if (isDestroyed) { Debug.Log("BannerView: Show on a destroyed banner, ignored"); return; }
            isShown = true;
            Debug.Log("BannerView: shown " + adUnitId);
        }

        public void Destroy()
        {
            isDestroyed = true;
            isShown = false;
            isLoaded = false;
            Debug.Log("BannerView: destroyed " + adUnitId);
        }
    }

    public class InterstitialAd
    {
        public readonly string adUnitId;
        bool loaded;
        public bool isDestroyed { get; private set; }
        /// <summary>How many times this ad was actually shown.</summary>
        public int timesShown { get; private set; }

        public event EventHandler<EventArgs> OnAdClosed;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
            Debug.Log("InterstitialAd: created " + adUnitId);
        }

        public void LoadAd(AdRequest request)
        {
            if (isDestroyed) { Debug.Log("InterstitialAd: LoadAd on a destroyed ad, ignored"); return; }
            loaded = true;
            Debug.Log("InterstitialAd: loaded " + adUnitId);
        }

        public bool IsLoaded() { return loaded; }

        public void Show()
        {
            if (isDestroyed) { Debug.Log("InterstitialAd: Show on a destroyed ad, ignored"); return; }
            if (!loaded) { Debug.Log("InterstitialAd: Show before it was loaded, ignored"); return; }
            loaded = false;
            timesShown++;
            Debug.Log("InterstitialAd: shown " + adUnitId + ", closed");
            // The close event is raised inside Show, before Show returns. With Google Mobile Ads
            // it comes later, once the user dismisses the ad.
            var closed = OnAdClosed;
            if (closed != null) closed(this, EventArgs.Empty);
        }

        public void Destroy()
        {
            isDestroyed = true;
            loaded = false;
            Debug.Log("InterstitialAd: destroyed " + adUnitId);
        }
    }
}
