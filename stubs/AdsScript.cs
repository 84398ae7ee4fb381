// Stand-in for the ad service, which is not rebuilt: each call prints the ad it stands for. It
// reads and sets no purchase.
using System;

public static class AdsScript
{
    public static void ShowTopLeftBanner() => Console.WriteLine("ad: top-left banner shown");
    public static void RemoveTopLeftBanner() => Console.WriteLine("ad: top-left banner removed");
    public static void RemoveTopRightBanner() => Console.WriteLine("ad: top-right banner removed");
    public static void ShowAdOnLevelCompleteOrPause() => Console.WriteLine("ad: level complete or pause ad shown");
    public static void ShowBackint() => Console.WriteLine("ad: interstitial shown");
}
