using UnityEngine;
using GoogleMobileAds.Api;
using System;
/// <summary>
/// Persistent singleton that owns a top and a bottom banner and two interstitials, and starts
/// loading all four in Start.
/// </summary>
public class GoogleMobileAdsDemoScript : MonoBehaviour
{
		private const string bannerid = "ca-app-pub-0000000000000000/BANNER_AD_UNIT_ID";
		private const string interstitialid="ca-app-pub-0000000000000000/INTERSTITIAL_AD_UNIT_ID";
		private const string interstitialidv="ca-app-pub-0000000000000000/INTERSTITIAL_AD_UNIT_ID";
		private const string bannerid1="ca-app-pub-0000000000000000/BANNER_AD_UNIT_ID";


	BannerView bannerView;
	BannerView bannerView1;
	InterstitialAd interstitial;
	InterstitialAd interstitialVideo;
	private static GoogleMobileAdsDemoScript instance = null;
    public static GoogleMobileAdsDemoScript Instance
    {
        get { return instance; }
    }

    

    void Start()
    {
        RequestBanner();
        RequestBanner1();
        RequestInterstitial();
        RequestInterstitialVideo(); 
			// Written on every launch, so GunUnLock0 is always 1 after this object starts,
			// whatever was saved before.
			PlayerPrefs.SetInt ("GunUnLock0", 1);

    }

    void Awake()
    {
        // A second copy, such as one in a reloaded scene, destroys its own GameObject and returns
        // before DontDestroyOnLoad, so Instance keeps pointing at the first survivor.
        if (instance != null && instance != this)
        {
            Destroy(this.gameObject);
            return;
        }
        else
        {
            instance = this;
        }

        DontDestroyOnLoad(this.gameObject);
    }

	/// <summary>
	/// bannerView is created only in Start, so calling this or the other banner methods before
	/// Start has run dereferences null.
	/// </summary>
	public void showB(){
		bannerView.Show ();
		Debug.Log ("top banner show");

	}

	public void HideBannerAds(){
		bannerView.Hide ();
		Debug.Log ("top banner hide");
	}

	public void showB_bottom(){
		bannerView1.Show ();
		Debug.Log ("botom banner show");

	}

	public void HideBannerAds_bottom(){
		bannerView1.Hide ();
		Debug.Log ("botom banner hide");
	}


	public void showI(){
		ShowInterstitial ();
		Debug.Log ("video show");

	}
	public void showIV(){
		ShowInterstitialVideo();

	}

    /// <summary>
    /// Uses the same interstitial handlers as RequestInterstitial, so the Closing/Closed handlers
    /// run for either ad and rebuild both.
    /// </summary>
    private void RequestInterstitialVideo()
    {
        string adUnitId = interstitialidv;



        // Initialize an InterstitialAd.
        interstitialVideo = new InterstitialAd(adUnitId);

        // Called when an ad request has successfully loaded.
        this.interstitialVideo.AdLoaded += HandleInterstitialLoaded;
        // Called when an ad request failed to load.
        this.interstitialVideo.AdFailedToLoad += HandleInterstitialFailedToLoad;
        // Called when an ad is shown.
        this.interstitialVideo.AdOpened += HandleInterstitialOpened;
        // Called before the ad is closed and control is returned to the application.
        this.interstitialVideo.AdClosing += HandleInterstitialClosing;
        // Called when the ad is closed.
        this.interstitialVideo.AdClosed += HandleInterstitialClosed;
        // Called when the ad click caused the user to leave the application.
        this.interstitialVideo.AdLeftApplication += HandleInterstitialLeftApplication;

        // Load the interstitial with the request.
        this.interstitialVideo.LoadAd(createAdRequest());
    }

    private void RequestBanner()
    {

        string adUnitId = bannerid;

        //Create a smart banner at the top of the screen.
        bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Top);

        // Called when an ad request has successfully loaded.
        this.bannerView.AdLoaded += HandleAdLoaded;
        // Called when an ad request failed to load.
        this.bannerView.AdFailedToLoad += HandleAdFailedToLoad;
        // Called when an ad is clicked.
        this.bannerView.AdOpened += HandleAdOpened;
        // Called when the user returns from the app after an ad click.
        this.bannerView.AdClosing += HandleAdClosing;
        // Called when the ad is closed.
        this.bannerView.AdClosed += HandleAdClosed;
        // Called when the ad click caused the user to leave the application.
        this.bannerView.AdLeftApplication += HandleAdLeftApplication;

        // Load the banner with the request.
        this.bannerView.LoadAd(createAdRequest());

    }


	private void RequestBanner1()
	{
		string adUnitId = bannerid1;

		//Create a smart banner at the bottom of the screen.
		bannerView1 = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);

		// Called when an ad request has successfully loaded.
		this.bannerView1.AdLoaded += HandleAdLoaded;
		// Called when an ad request failed to load.
		this.bannerView1.AdFailedToLoad += HandleAdFailedToLoad;
		// Called when an ad is clicked.
		this.bannerView1.AdOpened += HandleAdOpened;
		// Called when the user returns from the app after an ad click.
		this.bannerView1.AdClosing += HandleAdClosing;
		// Called when the ad is closed.
		this.bannerView1.AdClosed += HandleAdClosed;
		// Called when the ad click caused the user to leave the application.
		this.bannerView1.AdLeftApplication += HandleAdLeftApplication;

		// Load the banner with the request.
		this.bannerView1.LoadAd(createAdRequest());

	}



	private void RequestInterstitial()
	{
		string adUnitId = interstitialid;

		// Initialize an InterstitialAd.
		interstitial = new InterstitialAd(adUnitId);


        // Called when an ad request has successfully loaded.
        this.interstitial.AdLoaded += HandleInterstitialLoaded;
        // Called when an ad request failed to load.
        this.interstitial.AdFailedToLoad += HandleInterstitialFailedToLoad;
        // Called when an ad is shown.
        this.interstitial.AdOpened += HandleInterstitialOpened;
        // Called before the ad is closed and control is returned to the application.
        this.interstitial.AdClosing += HandleInterstitialClosing;
        // Called when the ad is closed.
        this.interstitial.AdClosed += HandleInterstitialClosed;
        // Called when the ad click caused the user to leave the application.
        this.interstitial.AdLeftApplication += HandleInterstitialLeftApplication;

		// Load the interstitial with the request.
		this.interstitial.LoadAd (createAdRequest ());
    }

 

 	/// <summary>
 	/// A new request is built for every load. The simulator and the listed device are registered as
 	/// test devices, so they receive test ads.
 	/// </summary>
 	private AdRequest createAdRequest()
 	{
 		return new AdRequest.Builder()
 			.AddTestDevice(AdRequest.TestDeviceSimulator)
 			.AddTestDevice("0123456789ABCDEF0123456789ABCDEF")
 			.AddKeyword("game")
 			.SetGender(Gender.Male)
 			.SetBirthday(new DateTime(1985, 1, 1))
 			.TagForChildDirectedTreatment(false)
 			.AddExtra("color_bg", "9B30FF")
 			.Build();
 	}

    /// <summary>
    /// If the ad has not finished loading, this only logs. It starts no new load, so the next try
    /// must wait for a load already in progress.
    /// </summary>
    private void ShowInterstitial()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
        else
        {
            MonoBehaviour.print("Interstitial is not ready yet.");
        }
    }

    private void ShowInterstitialVideo()
    {
        if (interstitialVideo.IsLoaded())
        {
            interstitialVideo.Show();
        }
        else
        {
            MonoBehaviour.print("Interstitial is not ready yet.");
        }
    }

    #region Banner callback handlers

	/// <summary>
	/// Banner handlers only log. Banners are never destroyed or reloaded here, so one banner object
	/// serves the whole session.
	/// </summary>
	public void HandleAdLoaded(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleAdLoaded event received.");
	}

	public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		MonoBehaviour.print("HandleFailedToReceiveAd event received with message: " + args.Message);
	}

	public void HandleAdOpened(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleAdOpened event received");
	}

	void HandleAdClosing(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleAdClosing event received");
	}

	public void HandleAdClosed(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleAdClosed event received");
	}

	public void HandleAdLeftApplication(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleAdLeftApplication event received");
	}

	#endregion

	#region Interstitial callback handlers

	public void HandleInterstitialLoaded(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialLoaded event received.");
	}

	public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		MonoBehaviour.print(
			"HandleInterstitialFailedToLoad event received with message: " + args.Message);
	}

	public void HandleInterstitialOpened(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialOpened event received");
	}

	void HandleInterstitialClosing(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialClosing event received");
		// An InterstitialAd object shows only once, so both are destroyed and replaced with new
		// objects that start loading at once. Handlers are re-attached because they belong to the
		// new objects.
		interstitial.Destroy ();
		interstitialVideo.Destroy ();

		RequestInterstitial ();
		RequestInterstitialVideo ();
	}

	public void HandleInterstitialClosed(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialClosed event received");
		// Same rebuild as the Closing handler. Whichever close event arrives, both fields end up
		// holding freshly requested ads.
		interstitial.Destroy ();
		interstitialVideo.Destroy ();
		RequestInterstitial ();
		RequestInterstitialVideo ();
	}

	public void HandleInterstitialLeftApplication(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialLeftApplication event received");
	}

	#endregion
}
