/*
 * Drop-off point for the bus. The player's first entry shows passengers and a cutscene camera,
 * freezes the bus, and raises drop1 for dropwalk. About 9.9 s later it hands the view back to the
 * player camera, shows an ad, mutes audio and turns itself off. Start initializes four ad SDKs so
 * that an interstitial can be ready by then.
 */
using UnityEngine;
using System.Collections;
using Heyzap;
public class drop : MonoBehaviour {
	public GameObject controlchange;
	public AudioClip impact;
	public AudioSource audio;
	int entries;
	public static bool drop1;
	public GameObject animatedcam;
	public GameObject rcccam;
	public GameObject fade;
	public GameObject passangers;
	public GameObject passangers1;
	public GameObject passangers2;
	public GameObject gola;
	public GameObject p;
	public GameObject steering;
	// Use this for initialization
	void Start () {
		// drop1 is static, so it is reset here. dropwalk enables its Animator and splineMove once
		// drop1 is true.
		drop1 = false;
		p = GameObject.FindGameObjectWithTag ("bus");
		animatedcam = GameObject.Find ("finishcam");
		animatedcam.SetActive (false);


		admob.Admob.Instance().initAdmob("YOUR_ADMOB_RECT_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
		admob.Admob.Instance().loadInterstitial();
		UnityEngine.Advertisements.Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
		AppLovin.SetSdkKey ("YOUR_APPLOVIN_SDK_KEY");
		AppLovin.InitializeSdk();
		AppLovin.PreloadInterstitial();
		Heyzap.HeyzapAds.Start ("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		
		HZInterstitialAd.Fetch();
	}

	// Update is called once per frame
	void Update () {

	}

	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "Player") {

			controlchange = GameObject.Find ("control change Button");
			gola.SetActive(false);
			// entries counts the player's entries. Only the first (entries == 1) starts the cutscene,
			// so re-entering the trigger does nothing.
			entries++;
			if(entries<2)
			{
				Debug.Log(entries);
				passangers.SetActive(true);
				passangers1.SetActive(true);
				passangers2.SetActive(true);
			  animatedcam.SetActive (true);
				rcccam.SetActive(false);
				// Parented to the bus with RCCCarCamera off, so the player camera rides along
				// without steering itself during the cutscene.
				rcccam.transform.SetParent(p.transform);
				rcccam.GetComponent<RCCCarCamera>().enabled = false;

			StartCoroutine (camswitch ());
			}

				}

	}

	IEnumerator camswitch ()
	{
		yield return new WaitForSeconds (1f);
		// Kinematic freezes the bus physics for the cutscene; this is undone before the ad.
		p.GetComponent<Rigidbody>().isKinematic = true;

		drop1 = true;
		audio.PlayOneShot (impact, 0.7f);

		yield return new WaitForSeconds (7);

		// The player camera takes the cutscene camera's pose and is unparented, so it resumes from
		// that view.
		rcccam.transform.position = animatedcam.transform.position;
		rcccam.transform.rotation = animatedcam.transform.rotation;
		rcccam.transform.SetParent(null);
		yield return new WaitForSeconds (1.6f);
		fade.SetActive (true);
		yield return new WaitForSeconds (0.3f);
		rcccam.SetActive(true);
		rcccam.GetComponent<RCCCarCamera> ().enabled = true;
		p.GetComponent<Rigidbody> ().isKinematic = false;
		animatedcam.SetActive (false);

	// Ad order: Unity Ads if ready, else a preloaded AppLovin video, else AdMob, which is shown
	// and then reloaded.
	if (UnityEngine.Advertisements.Advertisement.IsReady ()) {
				UnityEngine.Advertisements.Advertisement.Show ();
		} else if (AppLovin.IsPreloadedInterstitialVideo ()) {
			AppLovin.ShowInterstitial ();
		} 
		else {
		admob.Admob.Instance().showInterstitial();
		admob.Admob.Instance().loadInterstitial();
		}
		admob.Admob.Instance().removeBanner("defaultBanner");
		admob.Admob.Instance().showBannerRelative(new admob.AdSize(300,250),admob.AdPosition.TOP_RIGHT,0,"defaultBanner");
		levelndscript.totalenemy = 0;
		AudioListener.volume = 0;
		controlchange.gameObject.GetComponent<changecontrol> ().hidesteering ();
		steering.SetActive (false);
		// Last step, because deactivating this object also stops its coroutines.
		this.gameObject.SetActive (false);
	}

	
}
