// Stand-in for the Nend ad SDK: there is no ad service here, so each call logs what it was asked.
using UnityEngine;

public class NendAdInterstitial
{
    public static readonly NendAdInterstitial Instance = new NendAdInterstitial();

    public void Load(string apiKey, string spotId) { Debug.Log("ad: load interstitial " + spotId); }

    public void Show() { Debug.Log("ad: show interstitial"); }
}

public class NendAdBanner
{
    public string name;

    public void Show() { Debug.Log("ad: show banner " + name); }

    public void Hide() { Debug.Log("ad: hide banner " + name); }
}

public static class NendUtils
{
    public static NendAdBanner GetBannerComponent(string name) { return new NendAdBanner { name = name }; }
}
