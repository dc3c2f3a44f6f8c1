/*
 * Drives the ad flow: StartAds places the remove-ads and WWW buttons for a paid or free build,
 * starts Heyzap, loads a Google Mobile Ads interstitial and shows a bottom banner. ShowAd shows a
 * Heyzap interstitial, and RemoveAds opens the store page of the current game. ShowAd in a paid
 * build, ShowAd after a Heyzap show or an error, and a Google interstitial that closes or fails to
 * load all end in MoveThingsPostAd, which calls the PostAdShown delegate the host assigns.
 * OnEnable builds a new interstitial with its handlers, and OnDisable detaches them.
 */
using UnityEngine;
using BriveVia.Engine.Constant;
using System;
using static BriveVia.Engine.Constant.WESS;

namespace BriveVia.Device.Business
{
	public class Ads : MonoBehaviour {
		/// <summary>
		/// Local position for the button pair that should be visible: the remove-ads buttons in a
		/// free build, the WWW buttons in a paid one (see StartAds).
		/// </summary>
		public float RemoveAdsX;
		public float RemoveAdsY;
		public float RemoveAdsZ;
		
		public delegate void PostAd();
		/// <summary>
		/// Callback run by MoveThingsPostAd when an ad step finishes; being a public field,
		/// assigning it replaces any earlier handler, and null means nothing runs.
		/// </summary>
		public PostAd PostAdShown = null;

		/// <summary>
		/// Publisher ID handed to HeyzapAds.start in StartAds.
		/// </summary>
		const string HeyZapAdsAll = "YOUR_HEYZAP_PUBLISHER_ID";
		
		public GameObject MMRemoveAds;
		public GameObject BBRemoveAds;
		public GameObject MMWWW;
		public GameObject BBWWW;
		public GameObject HUDMapRandomBuy1;
		public GameObject HUDMapRandomBuy2;
		public GameObject HUDMapRandomBuy3;
		
		/// <summary>
		/// Current interstitial; ReloadGoogleAd replaces it with a fresh instance on every
		/// OnEnable, and StartAds builds one only if it is still null.
		/// </summary>
		GoogleMobileAds.Api.InterstitialAd GoogleAd;
		
		
		/// <summary>
		/// This constructor only sets the three coordinates. A MonoBehaviour attached as a
		/// component is built by Unity without running it, so there they come from the inspector.
		/// </summary>
		public Ads(float removeAdsX, float removeAdsY, float removeAdsZ)
		{
			this.RemoveAdsX = removeAdsX;
			this.RemoveAdsY = removeAdsY;
			this.RemoveAdsZ = removeAdsZ;
		}
		
		/// <summary>
		/// Banner unit ID for the game in WESS.Game; a game outside the four cases falls through to
		/// string.Empty.
		/// </summary>
		string GoogleAdUnitIDBanner{
			get
			{
					switch (WESS.Game)
					{
						case Games.Arach:
							return "YOUR_ADMOB_BANNER_UNIT_ID_ARACH";
						case Games.SydeNia:
							return "YOUR_ADMOB_BANNER_UNIT_ID_SYDENIA";
						case Games.Fanais:
							return "YOUR_ADMOB_BANNER_UNIT_ID_FANAIS";
						case Games.Stocks:
							return "YOUR_ADMOB_BANNER_UNIT_ID_STOCKS";
                    }
				
				return string.Empty;
			}
		}
		
		/// <summary>
		/// Same per-game lookup as GoogleAdUnitIDBanner, used for the interstitial created in
		/// ReloadGoogleAd.
		/// </summary>
		string GoogleAdUnitIDInterstitial{
			get
			{
					switch (WESS.Game)
					{
						case Games.Arach:
							return "YOUR_ADMOB_INTERSTITIAL_UNIT_ID_ARACH";
						case Games.SydeNia:
							return "YOUR_ADMOB_INTERSTITIAL_UNIT_ID_SYDENIA";
						case Games.Fanais:
							return "YOUR_ADMOB_INTERSTITIAL_UNIT_ID_FANAIS";
						case Games.Stocks:
							return "YOUR_ADMOB_INTERSTITIAL_UNIT_ID_STOCKS";
					}
				
				return string.Empty;
			}
		}
		
		public void RemoveAds() {
			// Only free builds offer ad removal; in any other build the call does nothing.
			if(!WESS.FreeVersion){ return; }
			

				switch (WESS.Game)
				{
					case Games.Arach:
					// WESS.Amazon chooses between the Amazon store page and the Google Play page
					// for the same game.
					if (WESS.Amazon) {
						Application.OpenURL("http://www.amazon.com/Example-Studio-Arach/dp/EXAMPLE0001");
					}
					else
					{
						Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.arach");
					}
						break;
					case Games.Fanais:
						if (WESS.Amazon) {
							Application.OpenURL ("http://www.amazon.com/gp/product/EXAMPLE0002");
						} else {
							Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.fanais");
						}
						break;
					case Games.SydeNia:
						if (WESS.Amazon) {
							Application.OpenURL ("http://www.amazon.com/Example-Studio-dragonknight/dp/EXAMPLE0001");
						} else {
							Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.sydenia");
						}
						break;
					// Stocks opens no store page.
					case Games.Stocks:
						break;
				}
				
		}
		
		void OnBannerClicked() {
		}
		
		void OnBannerLoaded() {
		}
		
		public void ShowAd(){ //--This shows interstitials
			// Paid builds show nothing but still run the callback, so the caller's flow continues
			// the same way.
			if(!WESS.FreeVersion){
				MoveThingsPostAd();
				return;
			}
			Lo.g("Ad.ShowAd");
			try{
				// The ad is shown only if the default tag has one ready; the callback runs right
				// after show returns, whether or not an ad was available.
				if(HZInterstitialAd.isAvailable("default")){
					HZInterstitialAd.show("default");
				}
				MoveThingsPostAd();
			}catch(Exception ex){
				// Any exception is logged and the callback still runs, so the caller moves on
				// after an ad error too.
				Lo.g("************** err: " + ex.ToString());
				MoveThingsPostAd();
			}
		}
		
		public void StartAds() {
			// Paid builds move the remove-ads buttons to a fixed spot and put the WWW buttons at
			// the configured position; the free branch swaps the two pairs and starts the ad SDKs.
			// The four button references must be assigned, since each is dereferenced here.
			if (WESS.PaidVersion) {
				MMRemoveAds.transform.localPosition = new Vector3(5, 0.4f, 0f);
				BBRemoveAds.transform.localPosition = new Vector3(5, 0.4f, 0f);
				MMWWW.transform.localPosition = new Vector3(RemoveAdsX, RemoveAdsY, RemoveAdsZ);
				BBWWW.transform.localPosition = new Vector3(RemoveAdsX, RemoveAdsY, RemoveAdsZ);
			}else{
				Lo.g("Ad.StartAds");
				MMRemoveAds.transform.localPosition = new Vector3(RemoveAdsX, RemoveAdsY, RemoveAdsZ);
				BBRemoveAds.transform.localPosition = new Vector3(RemoveAdsX, RemoveAdsY, RemoveAdsZ);
				MMWWW.transform.localPosition = new Vector3(15, 0.4f, 0f);
				BBWWW.transform.localPosition = new Vector3(15, 0.4f, 0f);

                HeyzapAds.start(HeyZapAdsAll, HeyzapAds.FLAG_NO_OPTIONS);

                // Creates the interstitial only if no OnEnable has done so yet.
                if (GoogleAd == null)
                {
                    ReloadGoogleAd();
                }

				// The banner is held only in this local and its events just log; it is requested
				// at standard size at the bottom of the screen.
				GoogleMobileAds.Api.BannerView bannerView =
					new GoogleMobileAds.Api.BannerView(GoogleAdUnitIDBanner, GoogleMobileAds.Api.AdSize.Banner, GoogleMobileAds.Api.AdPosition.Bottom);
				bannerView.AdFailedToLoad += bannerView_AdFailedToLoad;
				bannerView.AdLoaded += bannerView_AdLoaded;
				GoogleMobileAds.Api.AdRequest request = new GoogleMobileAds.Api.AdRequest.Builder().Build();
				Lo.g("request2", request);
                bannerView.LoadAd(request);
			}
		}

		void bannerView_AdLoaded (object sender, EventArgs e)
		{
			Lo.g("ad.bannerView_AdLoaded");
		}

		void bannerView_AdFailedToLoad (object sender, GoogleMobileAds.Api.AdFailedToLoadEventArgs e)
		{
			Lo.g("ad.bannerView_AdFailedToLoad", e.Message);
		}
		
		public void OnEnable(){
			ReloadGoogleAd ();
		}
		
		public void OnDisable(){
			// Detaches the handlers from the current interstitial only; the next OnEnable builds a
			// new one with its own handlers.
			if(GoogleAd != null){
				GoogleAd.AdClosed -= GoogleAd_AdClosed;
				GoogleAd.AdFailedToLoad -= GoogleAd_AdFailedToLoad;
			}
		}
		
		void ReloadGoogleAd(){
			Lo.g("Ad.ReloadGoogleAd");
			// Each call builds a new instance and subscribes both handlers, so a failed load and a
			// closed ad alike end in MoveThingsPostAd.
			GoogleAd = new GoogleMobileAds.Api.InterstitialAd(GoogleAdUnitIDInterstitial);
			GoogleAd.AdClosed += GoogleAd_AdClosed;
			GoogleAd.AdFailedToLoad += GoogleAd_AdFailedToLoad;
			
			GoogleMobileAds.Api.AdRequest request = new GoogleMobileAds.Api.AdRequest.Builder().Build();
			GoogleAd.LoadAd(request);
		}
		
		void GoogleAd_AdFailedToLoad (object sender, GoogleMobileAds.Api.AdFailedToLoadEventArgs e)
		{
			Lo.g("Ad.GoogleAd_AdFailedToLoad. "+e.Message);
			MoveThingsPostAd();
		}
		
		void GoogleAd_AdClosed (object sender, EventArgs e)
		{
			Lo.g("Ad.GoogleAd_AdClosed.");
			MoveThingsPostAd();
		}
		
		void MoveThingsPostAd(){
			if (PostAdShown != null) {
				PostAdShown ();
			}
		}
		

	}
}
