// Stands in for the Google Mobile Ads Unity plugin: no ad is fetched; an ad prints and loads at once.
namespace GoogleMobileAds.Api;

/// <summary>A request for an ad.</summary>
public class AdRequest
{
    /// <summary>Builds a request.</summary>
    public class Builder
    {
        public AdRequest Build() => new AdRequest();
    }
}

/// <summary>A full-screen ad of one ad unit.</summary>
public class InterstitialAd(string adUnitId)
{
    public event EventHandler<EventArgs> OnAdLoaded;

    public void LoadAd(AdRequest request)
    {
        Console.WriteLine("InterstitialAd.LoadAd " + adUnitId);
        OnAdLoaded?.Invoke(this, EventArgs.Empty);
    }

    public void Show() => Console.WriteLine("InterstitialAd.Show " + adUnitId);
}
