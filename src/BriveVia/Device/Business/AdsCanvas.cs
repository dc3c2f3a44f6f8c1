/*
 * Runs the ad flow for several games from one build, using the Heyzap and Google Mobile Ads
 * libraries. StartAds sets up the purchase texts and, when WESS.PaidVersion is false, starts
 * Heyzap, prepares a Google interstitial and loads a bottom banner. ShowAd shows a Heyzap
 * interstitial when one is available and then raises PostAdShown, the single hook callers use to
 * continue after an ad. Google interstitial close and load-failure events raise the same hook.
 * RemoveAds sends free-version players to the current game's store page.
 */
using UnityEngine;
using UnityEngine.UI;

using GoogleMobileAds.Api;

using BriveVia.Engine.Constant;

namespace BriveVia.Device.Business{
    public class AdsCanvas : MonoBehaviour {
        /// <summary>
        /// Publisher key passed to HeyzapAds.start, which StartAds calls only in its non-paid
        /// branch.
        /// </summary>
        private const string HeyZapAdsAll = "YOUR_HEYZAP_PUBLISHER_ID";






        #region Delegates
        
        /// <summary>
        /// Signature of the PostAdShown callback, which carries no arguments.
        /// </summary>
        public delegate void PostAd();
        
        #endregion//Delegates
        
        
        
        
        #region Variables



        #region Public Variables

        // Event variables
        public PostAd PostAdShown;


        


        /// <summary>
        /// StartAds switches these: BuyWWW1 and BuyWWW2 are shown when WESS.PaidVersion is false,
        /// and BuyWWW3 is shown when it is true. BWWWRemoveAds is not touched in this class.
        /// </summary>
        public Text BuyWWW1;
        public Text BuyWWW2;
        public Text BuyWWW3;
        public Image BWWWRemoveAds;
        
        #endregion// Public Variables






        #region Private Variables
        
        // Google Ads
        private InterstitialAd GoogleAd;
        /// <summary>
        /// Banner unit ID for the current WESS.Game. Any game value not listed gets an empty
        /// string.
        /// </summary>
        private string GoogleAdUnitIDBanner{get{switch(WESS.Game){
                    case WESS.Games.Arach:
                        return "ca-app-pub-XXXXXXXXXXXXXXXX/ARACH_BANNER_UNIT_ID";
                    
                    case WESS.Games.SydeNia:
                        return "ca-app-pub-XXXXXXXXXXXXXXXX/SYDENIA_BANNER_UNIT_ID";
                    
                    case WESS.Games.Fanais:
                        return "ca-app-pub-XXXXXXXXXXXXXXXX/FANAIS_BANNER_UNIT_ID";
                    
                    case WESS.Games.Stocks:
                        return "ca-app-pub-XXXXXXXXXXXXXXXX/STOCKS_BANNER_UNIT_ID";
                }
                return string.Empty;}}
        /// <summary>
        /// Interstitial unit ID, chosen the same way and read again each time ReloadGoogleAd builds
        /// an ad.
        /// </summary>
        private string GoogleAdUnitIDInterstitial{get{switch(WESS.Game){
                    case WESS.Games.Arach:
                        return "ca-app-pub-XXXXXXXXXXXXXXXX/ARACH_INTERSTITIAL_UNIT_ID";
                    
                    case WESS.Games.SydeNia:
                        return "ca-app-pub-XXXXXXXXXXXXXXXX/SYDENIA_INTERSTITIAL_UNIT_ID";
                    
                    case WESS.Games.Fanais:
                        return "ca-app-pub-XXXXXXXXXXXXXXXX/FANAIS_INTERSTITIAL_UNIT_ID";
                    
                    case WESS.Games.Stocks:
                        return "ca-app-pub-XXXXXXXXXXXXXXXX/STOCKS_INTERSTITIAL_UNIT_ID";
                }
                return string.Empty;}}
        #endregion//Private Variables
        
        
        
        #endregion//Variables
        
        
        
        
        
        
        
        
        
        #region Public functions
        
        /// <summary>
        /// Opens the current game's store page, taking the branch given by the WESS.Amazon flag. It
        /// does nothing when WESS.FreeVersion is false.
        /// </summary>
        public void RemoveAds() {
            if(!WESS.FreeVersion)//skip if this is the paid version
                return;
            
            switch(WESS.Game){
                    case WESS.Games.Arach:
                    if(WESS.Amazon)
                        Application.OpenURL("http://www.amazon.com/Example-Studio-Arach/dp/B00QZCPYGC");
                    else
                        Application.OpenURL("https://play.google.com/store/apps/details?id=com.selbemex.arach");
                    
                    break;
                    
                    case WESS.Games.SydeNia:
                    if(WESS.Amazon)
                        Application.OpenURL("http://www.amazon.com/Example-Studio-sydenia/dp/B00QZCPYGC");
                    else
                        Application.OpenURL("https://play.google.com/store/apps/details?id=com.selbemex.sydenia");
                    break;
                    
                    case WESS.Games.Fanais:
                    if(WESS.Amazon)
                        Application.OpenURL("http://www.amazon.com/gp/product/B00XBLEQUU");
                    else
                        Application.OpenURL("https://play.google.com/store/apps/details?id=com.selbemex.fanais");
                    
                    break;
                    
                    // Stocks has no store page, so nothing opens for it.
                    case WESS.Games.Stocks:
                    break;//Stocks
                }
        }

        void OnBannerClicked() {
        }

        void OnBannerLoaded() {
        }
        
        /// <summary>
        /// When WESS.FreeVersion is false, it skips straight to the post-ad callback. Otherwise it
        /// asks Heyzap for the "default" interstitial and raises PostAdShown right after the show
        /// call, without waiting for the ad to close.
        /// </summary>
        public void ShowAd() {
            // The then-branch is empty on purpose, so the free version falls through to the ad
            // code.
            if(WESS.FreeVersion){}
            else{
                MoveThingsPostAd();
                return;
            }
            
            Lo.g("Ad.ShowAd");

            try {
                if (HZInterstitialAd.isAvailable("default")) {
                    HZInterstitialAd.show("default");
                }
                
                MoveThingsPostAd();
            } catch(System.Exception ex) {
                Lo.g("************** err: " + ex.ToString());
                MoveThingsPostAd();
            }
        }
        
        #region Google Ads
        
        void bannerView_AdLoaded(object sender, System.EventArgs e) {
			Lo.g("ad.bannerView_AdLoaded");
		}

		void bannerView_AdFailedToLoad(object sender, GoogleMobileAds.Api.AdFailedToLoadEventArgs e) {
			Lo.g("ad.bannerView_AdFailedToLoad", e.Message);
		}

		/// <summary>
		/// Each enable builds a new interstitial and requests it, so GoogleAd is set before
		/// StartAds checks it.
		/// </summary>
		public void OnEnable() {
            ReloadGoogleAd();
		}
		
		/// <summary>
		/// Detaches this object's handlers from the current interstitial, so its close and failure
		/// events no longer raise PostAdShown while the object is disabled.
		/// </summary>
		public void OnDisable() {
            if(GoogleAd != null) {
                GoogleAd.AdClosed -= GoogleAd_AdClosed;
                GoogleAd.AdFailedToLoad -= GoogleAd_AdFailedToLoad;
            }
        }

		/// <summary>
		/// Replaces GoogleAd with a new interstitial. Handlers are attached before LoadAd, so a
		/// failed load reaches GoogleAd_AdFailedToLoad.
		/// </summary>
		void ReloadGoogleAd() {
			Lo.g("Ad.ReloadGoogleAd");
			GoogleAd = new InterstitialAd(GoogleAdUnitIDInterstitial);
            GoogleAd.AdClosed += GoogleAd_AdClosed;
            GoogleAd.AdFailedToLoad += GoogleAd_AdFailedToLoad;

			AdRequest request = new AdRequest.Builder().Build();
			GoogleAd.LoadAd(request);
		}
        
        /// <summary>
        /// A failed load is handled like a finished ad, so whatever waits on PostAdShown still goes
        /// ahead.
        /// </summary>
        void GoogleAd_AdFailedToLoad(object sender, AdFailedToLoadEventArgs e) {
            Lo.g("Ad.GoogleAd_AdFailedToLoad. " + e.Message);
            MoveThingsPostAd();
        }

        void GoogleAd_AdClosed(object sender, System.EventArgs e) {
            Lo.g("Ad.GoogleAd_AdClosed.");
            MoveThingsPostAd();
        }
        
        #endregion //Google Ads
        /// <summary>
        /// Raises PostAdShown only when a handler is attached. With no subscriber, nothing happens.
        /// </summary>
        void MoveThingsPostAd() {
            if(PostAdShown != null)
                PostAdShown();
        }
        #endregion//Public Functions 






        #region Unity Functions
        
        /// <summary>
        /// This is the start function for ads
        /// </summary>
        public void StartAds() {
            // In the paid version, only the purchase texts are set up, and no ad is started or
            // loaded.
            if(WESS.PaidVersion) {
                BuyWWW1.gameObject.SetActive(false);
                BuyWWW2.gameObject.SetActive(false);
                BuyWWW3.gameObject.SetActive(true);
            }
            else {
                BuyWWW1.gameObject.SetActive(true);
                BuyWWW2.gameObject.SetActive(true);
                BuyWWW3.gameObject.SetActive(false);
                HeyzapAds.start(HeyZapAdsAll, HeyzapAds.FLAG_NO_OPTIONS);

                // Skips a second load when OnEnable has already built the interstitial.
                if(GoogleAd == null)
                    ReloadGoogleAd();

            	// The banner is a standard-size ad docked at the bottom. It is kept only in this
            	// local, and its events are just logged.
            	BannerView bannerView = new BannerView(GoogleAdUnitIDBanner, AdSize.Banner, AdPosition.Bottom);
				
				//Register for ad events.
				bannerView.AdFailedToLoad += bannerView_AdFailedToLoad;
				bannerView.AdLoaded += bannerView_AdLoaded;
				
				//Load a banner ad.
				AdRequest request = new AdRequest.Builder().Build();
				bannerView.LoadAd(request);
            }
        }
        #endregion//Unity Functions
    }
}//namespace///////////////////////////////////////////////////////////////////////////////////////////////////////////////////
