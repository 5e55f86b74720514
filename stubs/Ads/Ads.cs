// Stand-ins for the ad networks (AdMob, Heyzap, Chartboost, Leadbolt): no ad network is reachable here.
// No ad is available unless a test's own call sets AdAvailable; each start, show and load prints one line
// naming the network.
using System;

public class AdMob
{
    public static void StartAdMob()
    {
        Console.WriteLine("AdMob: start");
    }

    public static void showInterstitial()
    {
        Console.WriteLine("AdMob: show interstitial");
    }
}

public class HZInterstitialAd
{
    public static bool AdAvailable;

    public static bool isAvailable(string tag)
    {
        return AdAvailable;
    }

    public static void show(string tag)
    {
        Console.WriteLine("Heyzap: show interstitial " + tag);
    }
}

public class LeadBoltWrapper
{
    public static void LoadInterstitial()
    {
        Console.WriteLine("Leadbolt: load interstitial");
    }
}

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static CBLocation Default = new CBLocation();
    }

    public class CBExternal
    {
        public static bool AdAvailable;

        public static bool hasInterstitial(CBLocation location)
        {
            return AdAvailable;
        }

        public static void showInterstitial(CBLocation location)
        {
            Console.WriteLine("Chartboost: show interstitial");
        }
    }
}
