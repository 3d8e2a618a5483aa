/*
 * Game-over trigger. Start initializes the ad SDKs and finds the "over" object. When a bus-tagged
 * collider enters, it swaps the banner, shows interstitials, reveals "over" by scaling it up,
 * mutes audio and stops time.
 */
using UnityEngine;
using Heyzap;
public class gameover : MonoBehaviour {
	public GameObject over1;

	// Use this for initialization
	void Start () {

		UnityEngine.Advertisements.Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
		admob.Admob.Instance().initAdmob("YOUR_ADMOB_RECT_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
		admob.Admob.Instance().loadInterstitial();
	   	AppLovin.SetSdkKey ("YOUR_APPLOVIN_SDK_KEY");
		AppLovin.InitializeSdk();
		AppLovin.PreloadInterstitial();
		Heyzap.HeyzapAds.Start ("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		
		HZInterstitialAd.Fetch();
		over1 = GameObject.Find("over");
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.tag == "bus")
		{
			admob.Admob.Instance().removeBanner("defaultBanner");
			admob.Admob.Instance().showBannerRelative(new admob.AdSize(300,250),admob.AdPosition.TOP_RIGHT,0,"defaultBanner");
			// Heyzap is shown whenever it is available, separately from the Unity Ads or AppLovin
			// choice that follows.
			if (HZInterstitialAd.isAvailable()) {
				HZInterstitialAd.Show ();
			}

			if (UnityEngine.Advertisements.Advertisement.IsReady ()) {
				UnityEngine.Advertisements.Advertisement.Show ();
			} else {
				AppLovin.ShowInterstitial ();
			}
			


			Debug.Log("game is over");
			over1.transform.localScale =new Vector3(1f,1f,1f);
			AudioListener.volume = 0;
			// A zero timeScale freezes physics and scaled-time waits until something sets it back.
			Time.timeScale = 0;

		}
	}
}
