using System;
using GoogleMobileAds.Api;
using UnityEngine;

/// <summary>
/// Asks for an interstitial ad when it starts and shows it once loaded.
/// </summary>
public class AdmobInterstitial : MonoBehaviour
{
    // Google's published test unit for Android interstitials.
    string adUnitId = "ca-app-pub-3940256099942544/1033173712";
    InterstitialAd interstitial;

    void Start()
    {
        interstitial = new InterstitialAd(adUnitId);
        interstitial.OnAdLoaded += HandleAdLoaded;
        interstitial.LoadAd(new AdRequest.Builder().Build());
    }

    void HandleAdLoaded(object sender, EventArgs args)
    {
        interstitial.Show();
    }
}
