// Plain stand-in for the Google Mobile Ads plugin.

namespace GoogleMobileAds.Api;

public static class AdNetwork
{
    public static List<string> shown = new();
    public static List<Action> loading = new();

    public static void FinishLoads()
    {
        loading.ForEach(load => load());
        loading.Clear();
    }

    public static void Show(string ad)
    {
        shown.Add(ad);
        Console.WriteLine("ad shown: " + ad);
    }
}

public class AdRequest
{
    public class Builder
    {
        public AdRequest Build() => new AdRequest();
    }
}

public enum AdSize { Banner }

public enum AdPosition { Bottom }

public class InterstitialAd
{
    bool loaded;

    public InterstitialAd(string adUnitId) { }

    public void LoadAd(AdRequest request) => AdNetwork.loading.Add(() => loaded = true);

    public bool IsLoaded() => loaded;

    public void Show() => AdNetwork.Show("interstitial");
}

public class BannerView
{
    public event EventHandler OnAdLoaded;

    public BannerView(string adUnitId, AdSize adSize, AdPosition adPosition) { }

    public void LoadAd(AdRequest request) => AdNetwork.loading.Add(() => OnAdLoaded?.Invoke(this, EventArgs.Empty));

    public void Show() => AdNetwork.Show("bottom banner");

    /// <summary>
    /// Does nothing in this stub, whereas the plugin's Destroy removes the banner and frees its
    /// resources.
    /// </summary>
    public void Destroy() { }
}
