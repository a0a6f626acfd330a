// Stand-in for the MoPub ad plug-in, which is not rebuilt here: each call prints one line naming
// the call and the ad unit.
using System;

public enum MoPubAdPosition {
    TopLeft
}

public static class MoPubAds {
    public static string _bannerAdUnitId = "banner";
    public static string _interstitialOnGpEndId = "interstitial-gameplay-end";
    public static string _interstitialOnExit = "interstitial-exit";
    public static string _interstitialOnSelectionId = "interstitial-selection";
    public static string _interstitialOnVideo = "reward-video";

    static string bannerAdUnitId;

    public static void initBanner(string adUnitId, MoPubAdPosition position) {
        bannerAdUnitId = adUnitId;
        Console.WriteLine("Ads: initBanner " + adUnitId + " " + position);
    }

    public static void showBanner() {
        Console.WriteLine("Ads: showBanner " + bannerAdUnitId);
    }

    public static void hideBanner() {
        Console.WriteLine("Ads: hideBanner " + bannerAdUnitId);
    }

    public static void loadAd(string adUnitId) {
        Console.WriteLine("Ads: loadAd " + adUnitId);
    }

    public static void showAd(string adUnitId) {
        Console.WriteLine("Ads: showAd " + adUnitId);
    }

    public static void initializeRewardVideo(string adUnitId) {
        Console.WriteLine("Ads: initializeRewardVideo " + adUnitId);
    }

    public static void requestRewardVideo(string adUnitId) {
        Console.WriteLine("Ads: requestRewardVideo " + adUnitId);
    }

    public static void showRewardVideo(string adUnitId) {
        Console.WriteLine("Ads: showRewardVideo " + adUnitId);
    }
}
