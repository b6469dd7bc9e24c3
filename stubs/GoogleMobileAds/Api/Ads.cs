// Plain stand-in for the mobile ad SDK (an ad service, not rebuilt): no network, nothing shown.
// It prints what it would show; an ad counts as loaded once LoadAd was called on it.
using System;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize();
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message { get; set; }
	}

	public class CustomNativeEventArgs : EventArgs { }

	public class BannerView
	{
		readonly string _adUnitId;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position) { _adUnitId = adUnitId; }

		public void LoadAd(AdRequest request) { }
		public void Show() { Console.WriteLine("Ad banner shown: " + _adUnitId); }
		public void Hide() { Console.WriteLine("Ad banner hidden: " + _adUnitId); }
		public void Destroy() { Console.WriteLine("Ad banner destroyed: " + _adUnitId); }
	}

	public class InterstitialAd
	{
		readonly string _adUnitId;
		bool _loaded;

		/// <summary>How many interstitials were shown in this run.</summary>
		public static int ShownCount { get; set; }

		public InterstitialAd(string adUnitId) { _adUnitId = adUnitId; }

		public void LoadAd(AdRequest request) { _loaded = true; }
		public bool IsLoaded() { return _loaded; }
		public void Show() { ShownCount++; Console.WriteLine("Ad interstitial shown: " + _adUnitId); }
		public void Destroy() { Console.WriteLine("Ad interstitial destroyed: " + _adUnitId); }
	}
}
