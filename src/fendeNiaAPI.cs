/*
 * Connects the game to Chartboost ads, Google Play Games sign-in and leaderboards, Prime31 Google
 * in-app billing, and Google Analytics through one long-lived object. Start lets only the first
 * instance register itself and survive scene loads. initialize hooks up every SDK event, and two
 * seconds later the object logs the opening screen and fires onAppInit. Ad callbacks re-cache
 * interstitials and rewarded videos whenever an impression ends. Billing events set inapp_work and
 * inapp_purchased, which block game-over interstitials and, through mustHideInapp, the purchase
 * UI. The public delegates let the rest of the game react to SDK events.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

using System.Linq;

using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using ChartboostSDK;
using Prime31;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class fendeNiaAPI : MonoBehaviour {

	//PRIME31 KEY
	private const string android_app_key = @"YOUR_GOOGLE_PLAY_LICENSE_KEY";
    //STATIC VARS
    private const string android_inapp_key = "remove_ads";
    
    private const string txt_share = "I'm Playing #XTREMESPEEDNEO a fun game of @FendeNia";
    private const string fanpage = "https://www.facebook.com/fendenia";
    private const string fanpageapp = "fb://page/fendenia";
    private const string appstoreLink = "";
    /// <summary>
    /// Completed in Start by appending the bundle identifier, so share links are only whole after
    /// Start.
    /// </summary>
    private string playstoreLink = "https://play.google.com/store/apps/details?id=";

	/// <summary>
	/// Invoked once, two seconds after Start, with this object as the selected object.
	/// </summary>
	[SerializeField]
	private EventTrigger.TriggerEvent onAppInit;

	/// <summary>
	/// When false, the first showInterstitial call only sets it and shows nothing.
	/// </summary>
	[SerializeField]
	private bool showfirstAd;
	
	public static fendeNiaAPI instance;
	
	//INAPPBILLING FLAGS
	private bool inapp_work;
	/// <summary>
	/// Set by the inventory query or a successful purchase. While true, game-over interstitials are
	/// neither shown nor cached.
	/// </summary>
	private bool inapp_purchased;

    //CROSSPROMOTION FLAG
    private bool oneTime;

	private List<Button> buttonShowVideo;
	private List<delegateVoid> callbackVideo;
	private delegateVoid callbackVideoActual;
	/// <summary>
	/// Called each time Chartboost finishes caching a rewarded video.
	/// </summary>
	public delegateVoid videoCached;
	/// <summary>
	/// Called when a rewarded video completes, before the ads are re-cached.
	/// </summary>
	public delegateVoid videoReward;
	/// <summary>
	/// Called once a purchase is found in the inventory or completes.
	/// </summary>
	public delegateVoid hidebuttons;

	
	/// <summary>
	/// Used by initialize, trackScreen and trackAnalytics, so it must be assigned before Start
	/// runs.
	/// </summary>
	public GoogleAnalyticsV4 googleAnalytics;

	public delegate void delegateVoid();
	
	void Start() {
            // A second instance returns here without registering handlers, so SDK callbacks reach
            // only the first instance.
            if (instance != null) return;

            DontDestroyOnLoad(this);

            instance = this;
            
            // The coroutine's first step waits, so the SDK setup in initialize runs before
            // onAppInit fires.
            StartCoroutine(appContinue());
 		
            initialize();
            playstoreLink += Application.bundleIdentifier;
	}

	private IEnumerator appContinue() {
	
		
		
		yield return new WaitForSeconds(2f);

		
		
		trackScreen("game");
		
		log("FENDENIA API: Initializing Game");
		
		
		BaseEventData eventData = new BaseEventData(EventSystem.current);
		
		eventData.selectedObject = this.gameObject;
		
		// Inspector listeners receive the event data that carries this object.
		onAppInit.Invoke(eventData);
	}
	
	//CHARTBOOST v3.x
	void initialize () {
        
        
		log("FENDENIA API: Initializing Chartboost");
		
		// Listen to all impression-related events
		Chartboost.didFailToLoadInterstitial +=  didFailToLoadInterstitial;
		Chartboost.didClickInterstitial += didClickInterstitial;
		Chartboost.didCloseInterstitial += didCloseInterstitial;
		Chartboost.didDismissInterstitial += didDismissInterstitial;
		Chartboost.didCacheInterstitial += didCacheInterstitial;
		
	            
        Chartboost.didFailToLoadRewardedVideo +=  didFailToLoadRewardedVideo;
        Chartboost.didCacheRewardedVideo += didCacheRewardedVideo;
        Chartboost.didCompleteRewardedVideo += didCompleteRewardedVideo;
        // Rewarded-video click, close and dismiss reuse the interstitial handlers, so they also
        // re-cache both ad types.
        Chartboost.didClickRewardedVideo +=  didClickInterstitial;
        Chartboost.didCloseRewardedVideo +=  didCloseInterstitial;
        Chartboost.didDismissRewardedVideo +=  didDismissInterstitial;
        
		log("CHARTBOOST: Caching Cross Promotion");
		// When this startup ad is cached, didCacheInterstitial shows it once as the cross
		// promotion.
		Chartboost.cacheInterstitial( CBLocation.Startup );

        //CACHE DEFAULT LOCATION
        cacheVideo ();
		
		log("FENDENIA API: Initializing Google Play games");
		
		PlayGamesClientConfiguration config= new PlayGamesClientConfiguration.Builder().Build();

		PlayGamesPlatform.DebugLogEnabled = true;
		PlayGamesPlatform.InitializeInstance(config);
		PlayGamesPlatform.Activate();
        

		// The first attempt passes true; on failure, SignInCallback retries with false.
		PlayGamesPlatform.Instance.Authenticate(SignInCallback, true);
						
		
		
		
		log("FENDENIA API: Initializing Google IAB");

        //PRIME31
		GoogleIAB.init( android_app_key );
		
		 // listen for billing events
		GoogleIABManager.billingSupportedEvent += billingSupportedEvent;
		GoogleIABManager.billingNotSupportedEvent += billingNotSupportedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		
		log("FENDENIA API: Initializing Google Analytics");
		
		googleAnalytics.StartSession();
	}
	
	public void log(string str) {
		Debug.Log (str);
	}
	
	// CROSS PROMOTION SYSTEM	
	public void showInterstitial()	{
        
		log("CHARTBOOST: Show Interstitial " +showfirstAd);
		//do not show in game over first time
		if (!showfirstAd) {
			showfirstAd = true;
			
			return;
		}
		
		// Shows only a cached, unpurchased game-over ad. Otherwise it starts caching so a later
		// call can show one.
		if (Chartboost.hasInterstitial(CBLocation.GameOver) && !inapp_purchased){
			//displaying the interstitial
			Chartboost.showInterstitial(CBLocation.GameOver);

            //google analytics track interstitial
            trackAnalytics ("ADS","interstitial_chartboost") ;
		} else {			
			cacheInterstitial();
		}
	}

    public void showVideo(){
        log ("CHARTBOOST: Show Video");
        // If no video is ready, this call only starts caching it.
        if (Chartboost.hasRewardedVideo(CBLocation.Default)){
            //displaying the video
            Chartboost.showRewardedVideo(CBLocation.Default);

            //google analytics track video
            trackAnalytics ("ADS","Video_chartboost") ;
        } else {            
            cacheVideo();
        }

    }
    
    public bool hasVideo (){
        return Chartboost.hasRewardedVideo(CBLocation.Default);
    }
    
	//CACHE DEFAULT LOCATION
	void cacheVideo (){
        // Requests a cache only when no rewarded video is already held.
        if (!Chartboost.hasRewardedVideo (CBLocation.Default)){
			log("CHARTBOOST: Caching Video: Default");
			Chartboost.cacheRewardedVideo(CBLocation.Default);
		}
	}

	//CACHE GAMEOVER LOCATION
	void cacheInterstitial (){
		// Also tops up the rewarded video, so every interstitial event refreshes both ad types.
		if (!Chartboost.hasInterstitial (CBLocation.GameOver) && !inapp_purchased){
			log("CHARTBOOST: Caching interstitial: Game Over");
			Chartboost.cacheInterstitial(CBLocation.GameOver);
		}
        cacheVideo();
	}	

	
	void didFailToLoadInterstitial(CBLocation location, CBImpressionError error) {		
		log( "CHARTBOOST: on Interstitial failed to load " +location + " for reason " +error);
        
        // A failed startup ad leads to caching the game-over interstitial, not a retry of the
        // startup ad.
        if (location == CBLocation.Startup){
			cacheInterstitial();
		}
        
	}
	
	void didClickInterstitial(CBLocation location) {
		log( "CHARTBOOST: on Interstitial clicked: " +location);
		cacheInterstitial();
	}
	
	void didCloseInterstitial(CBLocation location) {
		log( "CHARTBOOST: on Interstitial closed: " +location);
		cacheInterstitial();
	}
	
	void didDismissInterstitial(CBLocation location)	{
		log( "CHARTBOOST: on Interstitial dismissed: " +location);
		cacheInterstitial();
	}
	
	//FOR CrossPromo
	void didCacheInterstitial(CBLocation location)	{
		log( "CHARTBOOST: on Interstitial cached: " +location);
        
		// oneTime keeps the cross promotion to at most one showing per run, even if the startup
		// location is cached again.
		if (location == CBLocation.Startup && !oneTime) {
            oneTime = true;
            log( "CHARTBOOST: Show Cross Promotion");
            Chartboost.showInterstitial(CBLocation.Startup);
            trackAnalytics("ADS","cross_promotion_chartboost");
		}
        
	}


    
    void didFailToLoadRewardedVideo(CBLocation location, CBImpressionError error)	{
        log( "CHARTBOOST: on Rewarded Video failed to load " +location + " for reason " +error);
    }
    void didCacheRewardedVideo(CBLocation location)	{
        log( "CHARTBOOST: on  Rewarded Video cached: " +location);     
        videoCached();
    }
    void didCompleteRewardedVideo(CBLocation location, int reward)	{
        log( "CHARTBOOST: on Complete Rewarded Video: " +location);
        videoReward();
        
        // Re-caches ads after the reward so the next video or interstitial can be ready.
        cacheInterstitial();
        
    }


    public void likeFanpage() {
        // Opens the app-scheme page first. If no more than one second of level time has passed
        // since then, it opens the web page as well.
        float t = Time.timeSinceLevelLoad;
        Application.OpenURL(fanpageapp);
        if ((Time.timeSinceLevelLoad - t) <= 1f) {
            Application.OpenURL(fanpage);
        }

        trackAnalytics("social", "Facebook", "like_fanpage");
    }

    public void shareTwitter() {
        float t = Time.timeSinceLevelLoad;

        // Same app-then-web pattern. The text and the store link are escaped separately and joined
        // by a space.
        openPage("htwitter://tweet?text=" + WWW.EscapeURL(txt_share) + " " + WWW.EscapeURL(playstoreLink));

        if ((Time.timeSinceLevelLoad - t) <= 1f) {
            openPage("https://twitter.com/intent/tweet?source=webclient&text=" + WWW.EscapeURL(txt_share) + " " + WWW.EscapeURL(playstoreLink));
        }

        trackAnalytics("social", "Twitter", "share_link");
    }

    private void openPage(string url) {
		Application.OpenURL(url);
	}

	private void SignInCallback (bool success) {
		if (success) {
			log("PLAY GAMES: Signed In: "+PlayGamesPlatform.Instance.localUser.userName);
		} else {
			log("PLAY GAMES: Sign-in failed.");
			
			// The retry's callback only logs and does not retry again.
			PlayGamesPlatform.Instance.Authenticate((bool retrySuccess)=>{log("PLAY GAMES: Sign-in 2 failed."); }, false);
		}
	}
	
	public void showHighscores() {
		log( "PLAY GAMES: SHOWING HIGHSCORES");

		// When not signed in, it only starts sign-in, so the caller must ask again afterwards.
		if (PlayGamesPlatform.Instance.IsAuthenticated()) {
			PlayGamesPlatform.Instance.ShowLeaderboardUI("YOUR_LEADERBOARD_ID");
		}else {
			PlayGamesPlatform.Instance.Authenticate(SignInCallback, true);
		}
	}

	public void submitHighscores(int score) {
		log( "PLAY GAMES: SUBMITTING HIGHSCORE: " + score);

		// When not signed in, the score is not kept; sign-in starts instead. The report's result
		// is ignored.
		if (PlayGamesPlatform.Instance.IsAuthenticated()) {
        Social.ReportScore(score,"YOUR_LEADERBOARD_ID", (bool success) => {
        });
			
		}else {
			PlayGamesPlatform.Instance.Authenticate(SignInCallback, true);
		}
	}
	
	public void startPurchase() {
		log("GOOGLE IAB: Starting Purchase: remove_ads");
		
		// The outcome arrives later through purchaseSucceededEvent or purchaseFailedEvent.
		GoogleIAB.purchaseProduct( android_inapp_key );	
	}
	
	public bool mustHideInapp() {
		// inapp_work starts false, so this returns true until billing is reported supported. It
		// also returns true once the item is owned.
		if (!inapp_work || inapp_purchased){
			return true;
		}
		return false;
	}
	
	private void billingSupportedEvent()
	{
		log( "GOOGLE IAB: service now ready- you can now make purchases." );
		inapp_work = true;
		// Cleared here and set again only if the following inventory query returns a purchase.
		inapp_purchased = false;
		
		string[] skus = { android_inapp_key };
		
		GoogleIAB.queryInventory( skus );
	}


	private void billingNotSupportedEvent( string error )
	{
		inapp_work = false;
		log( "GOOGLE IAB: sorry, in app billing won't work on this phone!" );
	}


	private void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		log( string.Format( "GOOGLE IAB: queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count) );
		
		// Only the first SKU is logged, since the query asked for just the one product.
		log("GOOGLE IAB: item id:" + skus[0].productId);
		log("GOOGLE IAB: title:" + skus[0].title);
		log("GOOGLE IAB: description:" + skus[0].description);
		log("GOOGLE IAB: price:" + skus[0].price);
		
		// Any returned purchase counts as owning the item, because only remove_ads was queried.
		if (purchases.Count >= 1){
			inapp_purchased = true;
			hidebuttons();
		}
	}


	private void purchaseFailedEvent( string error, int response )
	{
		log( "GOOGLE IAB: purchaseFailedEvent: " + error + ", response: " + response );
	}


	private void queryInventoryFailedEvent( string error )
	{
		log( "GOOGLE IAB: queryInventoryFailedEvent: " + error );
	}


	private void purchaseSucceededEvent( GooglePurchase purchase )
	{
		log( "GOOGLE IAB: purchaseSucceededEvent: " + purchase );
		
		// Stops future game-over interstitials; hidebuttons then hides the purchase UI.
		inapp_purchased = true;		
		
		trackAnalytics ("INAPP", purchase.productId);

        hidebuttons();
	}
	
	//GOOGLE ANALYTICS
	private void trackScreen (string screen){
		log("ANALYTICS: Tracking Screen: " +screen);
		
		googleAnalytics.LogScreen(screen);
	}
	
	/// <summary>
	/// code becomes the category and param the action; a label is set only when param2 is given.
	/// For example, ("ADS","Video_chartboost") sends an event with no label.
	/// </summary>
	public void trackAnalytics (string code, string param, string param2 = null) {
		log("ANALYTICS: Tracking Event: " +code + " " +param + " " +param2);
		
		EventHitBuilder eventHitBuilder = new EventHitBuilder();
        eventHitBuilder.SetEventCategory(code);
        eventHitBuilder.SetEventAction(param);
		if (param2 != null){
			eventHitBuilder.SetEventLabel(param2);
		}
		googleAnalytics.LogEvent(eventHitBuilder);
	}
}
