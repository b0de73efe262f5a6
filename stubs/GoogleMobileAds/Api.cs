// Stand-in for the Google Mobile Ads SDK's Api classes (GoogleMobileAds.Api) that the game calls.
// There is no ad server: a load succeeds at once with a test ad, and nothing is shown on a screen.
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize ();
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message { get; set; }
	}

	public class AdRequest
	{
		public const string TestDeviceSimulator = "SIMULATOR";
		internal List<string> test_devices = new List<string> (), keywords = new List<string> ();
		internal Dictionary<string, string> extras = new Dictionary<string, string> ();
		internal Gender gender;
		internal DateTime birthday;
		internal bool child_directed;

		public class Builder
		{
			AdRequest request = new AdRequest ();

			public Builder AddTestDevice (string deviceId)
			{
				request.test_devices.Add (deviceId);
				return this;
			}

			public Builder AddKeyword (string keyword)
			{
				request.keywords.Add (keyword);
				return this;
			}

			public Builder SetGender (Gender gender)
			{
				request.gender = gender;
				return this;
			}

			public Builder SetBirthday (DateTime birthday)
			{
				request.birthday = birthday;
				return this;
			}

			public Builder TagForChildDirectedTreatment (bool tagForChildDirectedTreatment)
			{
				request.child_directed = tagForChildDirectedTreatment;
				return this;
			}

			public Builder AddExtra (string key, string value)
			{
				request.extras [key] = value;
				return this;
			}

			public AdRequest Build ()
			{
				return request;
			}
		}
	}

	public class BannerView
	{
		public event EventHandler<EventArgs> AdLoaded, AdOpened, AdClosing, AdClosed, AdLeftApplication;
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
		internal readonly string ad_unit_id;
		internal readonly AdPosition position;
		internal bool shown;

		public BannerView (string adUnitId, AdSize adSize, AdPosition position)
		{
			ad_unit_id = adUnitId;
			this.position = position;
		}

		// A loaded banner shows until Hide.
		public void LoadAd (AdRequest request)
		{
			shown = true;
			if (AdLoaded != null)
				AdLoaded (this, EventArgs.Empty);
		}

		public void Show ()
		{
			shown = true;
		}

		public void Hide ()
		{
			shown = false;
		}
	}

	public class InterstitialAd
	{
		public event EventHandler<EventArgs> AdLoaded, AdOpened, AdClosing, AdClosed, AdLeftApplication;
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
		internal readonly string ad_unit_id;
		bool loaded;

		public InterstitialAd (string adUnitId)
		{
			ad_unit_id = adUnitId;
		}

		public void LoadAd (AdRequest request)
		{
			loaded = true;
			if (AdLoaded != null)
				AdLoaded (this, EventArgs.Empty);
		}

		public bool IsLoaded ()
		{
			return loaded;
		}

		// No screen holds the ad open: it opens and closes at once.
		public void Show ()
		{
			if (!loaded)
				return;
			loaded = false;
			if (AdOpened != null)
				AdOpened (this, EventArgs.Empty);
			if (AdClosing != null)
				AdClosing (this, EventArgs.Empty);
			if (AdClosed != null)
				AdClosed (this, EventArgs.Empty);
		}

		public void Destroy ()
		{
			loaded = false;
		}
	}
}
