// Stand-in for the ad wrapper: it shows no ad; each call writes one line to standard output.
using System;

public static class ElneRexAds
{
    public enum BannerPosition { TopSmart }

    public static void ShowBanner(BannerPosition position) { Console.WriteLine("ad: banner " + position); }
    public static void Show_Interstatial() { Console.WriteLine("ad: interstitial"); }
    public static void Show_Unity_video_Ad() { Console.WriteLine("ad: video"); }
}
