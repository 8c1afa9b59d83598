// Stand-in for the ads and store manager, which no registry serves: it prints each call and does
// nothing else. No ad is shown and no store is opened.
using System;

public static class TsAdsManager
{
    public static void InitializeAdmobInterstitial() { Console.WriteLine("TsAdsManager.InitializeAdmobInterstitial"); }
    public static void ShowAdmobInterstitial() { Console.WriteLine("TsAdsManager.ShowAdmobInterstitial"); }
    public static void ShowChartboost() { Console.WriteLine("TsAdsManager.ShowChartboost"); }
    public static void RateUs() { Console.WriteLine("TsAdsManager.RateUs"); }
}
