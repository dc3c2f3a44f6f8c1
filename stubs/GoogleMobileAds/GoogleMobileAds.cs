// Stand-in for Google Mobile Ads (GoogleMobileAds.Api): there is no ad service, so loading an ad
// does nothing and no event is ever raised.
using System;

namespace GoogleMobileAds.Api
{
#pragma warning disable 0067
	/// <summary>A full-screen ad (never loads).</summary>
	public class InterstitialAd
	{
		/// <summary>Raised when the ad is closed (never).</summary>
		public event EventHandler<EventArgs> AdClosed;
		/// <summary>Raised when loading fails (never).</summary>
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;

		/// <summary>An ad for the unit id.</summary>
		public InterstitialAd(string adUnitId) { }
		/// <summary>Does nothing.</summary>
		public void LoadAd(AdRequest request) { }
	}

	/// <summary>A banner ad (never loads).</summary>
	public class BannerView
	{
		/// <summary>Raised when loading fails (never).</summary>
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
		/// <summary>Raised when loaded (never).</summary>
		public event EventHandler<EventArgs> AdLoaded;

		/// <summary>A banner for the unit id, size and place.</summary>
		public BannerView(string adUnitId, AdSize adSize, AdPosition position) { }
		/// <summary>Does nothing.</summary>
		public void LoadAd(AdRequest request) { }
	}
#pragma warning restore 0067

	/// <summary>Banner sizes.</summary>
	public class AdSize
	{
		/// <summary>The standard banner.</summary>
		public static readonly AdSize Banner = new AdSize();
	}

	/// <summary>Banner places.</summary>
	public enum AdPosition
	{
		/// <summary>At the bottom of the screen.</summary>
		Bottom
	}

	/// <summary>A request for an ad.</summary>
	public class AdRequest
	{
		/// <summary>Builds a request.</summary>
		public class Builder
		{
			/// <summary>The request.</summary>
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	/// <summary>Why an ad did not load.</summary>
	public class AdFailedToLoadEventArgs : EventArgs
	{
		/// <summary>The reason.</summary>
		public string Message { get; set; }
	}
}
