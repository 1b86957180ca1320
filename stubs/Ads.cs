// Stand-in for the ad services: no ad network is reached; each logs and counts the ad it would show.
using UnityEngine;

public static class AlternateAdCall
{
    public static int interstitialsShown;

    public static void CallInterstitialAd(string placement)
    {
        interstitialsShown++;
        Debug.Log("Ad stand-in: interstitial " + placement);
    }
}

public class UnityAds : MonoBehaviour
{
    public int videosShown;

    public void ShowUnityVideo()
    {
        videosShown++;
        Debug.Log("Ad stand-in: video");
    }
}
