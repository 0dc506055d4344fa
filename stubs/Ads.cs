/*
 * Stand-ins for the Google Mobile Ads and Chartboost SDKs, not the real ones: no network. An ad
 * is ready only once it is requested, is shown once, and each showing is recorded.
 */
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public Builder AddKeyword (string keyword)
            {
                return this;
            }

            public AdRequest Build ()
            {
                return new AdRequest ();
            }
        }
    }

    public class InterstitialAd
    {
        /// <summary>The ad unit ids of the interstitials shown, in order.</summary>
        public static readonly List<string> shown = new List<string> ();
        readonly string adUnitId;
        bool loaded;

        public InterstitialAd (string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd (AdRequest request)
        {
            loaded = true;
        }

        public bool IsLoaded ()
        {
            return loaded;
        }

        public void Show ()
        {
            if (loaded)
            {
                loaded = false;
                shown.Add (adUnitId);
            }
        }
    }
}

namespace GoogleMobileAds.Common
{
    // Generation names this namespace; the stand-in needs nothing in it but this marker.
    internal static class Marker
    {
    }
}

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation ("Default");
        readonly string name;

        CBLocation (string name)
        {
            this.name = name;
        }

        public override string ToString ()
        {
            return name;
        }
    }

    public static class Chartboost
    {
        /// <summary>The locations of the interstitials shown, in order.</summary>
        public static readonly List<CBLocation> shown = new List<CBLocation> ();
        static readonly HashSet<CBLocation> cached = new HashSet<CBLocation> ();

        public static void cacheInterstitial (CBLocation location)
        {
            cached.Add (location);
        }

        public static bool hasInterstitial (CBLocation location)
        {
            return cached.Contains (location);
        }

        public static void showInterstitial (CBLocation location)
        {
            if (cached.Remove (location))
            {
                shown.Add (location);
            }
        }
    }
}
