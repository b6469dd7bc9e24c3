using GoogleMobileAds.Api;
using UnityEngine;

/// <summary>
/// Ad helper for the scene. Awake stores this in the static Instance, so the last instance to wake
/// is the one other scripts reach.
/// </summary>
public class GoogleAdmobMainCode : MonoBehaviour
{
    public const string ID_BANNER = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
    public const string ID_INTERSTITIAL = "ca-app-pub-XXXXXXXXXXXXXXXX/YYYYYYYYYY";

    private string m_strAdsIdBanner;
    private string m_strAdsIdInterstitial;

    public static GoogleAdmobMainCode Instance;
    /// <summary>
     /// Create Banner
     /// </summary>
    private BannerView m_adsBannerView;
    /// <summary>
    /// Create Interstitial
    /// </summary>
    private InterstitialAd m_adsInterstitial;

    /// <summary>
    /// Ramdom Coin
    /// </summary>
    public static int _intRamdomCoin;

    private void Awake()
    {
        Instance = this;

        m_strAdsIdBanner = ID_BANNER;
        m_strAdsIdInterstitial = ID_INTERSTITIAL;
    }

    private void Start()
    {
        // Integer Random.Range excludes the upper bound, so this is 100 to 19999.
        _intRamdomCoin = Random.Range(100, 20000);
        //Chay chuong trinh quang cao
        RequestInterstitial();
    }

    // Show banner
    private void RequestBanner()
    {
        //Create Banner, releasing the one it replaces
        if (m_adsBannerView != null) m_adsBannerView.Destroy();
        m_adsBannerView = new BannerView(m_strAdsIdBanner, AdSize.Banner, AdPosition.Bottom);
        AdRequest request = new AdRequest.Builder().Build();
        
        m_adsBannerView.LoadAd(request);
    }

    public void ShowBanner()
    {
        RequestBanner();
        m_adsBannerView.Show();
        Debug.Log("SHOWING BANNER");
    }

    public void HideBanner()
    {
        m_adsBannerView.Hide();
        Debug.Log("HINDING BANNER");
    }

    //Show interstitial video
    private void RequestInterstitial()
    {
        m_adsInterstitial = new InterstitialAd(m_strAdsIdInterstitial);
        AdRequest request = new AdRequest.Builder().Build();
        m_adsInterstitial.LoadAd(request);
    }

    public void ShowInterstitial()
    {
        // A new interstitial is requested whether or not one was shown, so a later call may find
        // one ready.
        if (m_adsInterstitial.IsLoaded())
        {
            m_adsInterstitial.Show();
            // An interstitial object is shown once, so the next one starts loading right after
            // Show.
            RequestInterstitial();
            Debug.Log("SHOWING INTERSTITIAL");
        }
        else
        {
            // The ad that is not ready is released before its replacement is requested.
            m_adsInterstitial.Destroy();
            RequestInterstitial();
        }
    }
}
