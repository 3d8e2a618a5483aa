/*
 * Menu controller whose buttons load scenes and switch AdMob banners. It also sets statics read
 * elsewhere: level, which mission was chosen, and mute. Most missions go through LoadGameScene,
 * which shows an interstitial and a 300x250 banner before loading "scene 1". Missions 14 and 15
 * load "NewDemo" without that step.
 */
using UnityEngine;
using UnityEngine.UI;
using admob;
public class sceneManager : MonoBehaviour {
	public GameObject loading;
	public static int level;
	public static bool mute;
	public GameObject carrearselection;
	public GameObject weatherselection;

	// Use this for initialization
	void Start () {
		



		Admob.Instance().initAdmob("YOUR_ADMOB_MAIN_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
		// Smart banner at top center, named "defaultBanner". Every later swap removes that name
		// before showing a new banner.
		Admob.Instance().showBannerRelative(AdSize.SmartBanner, AdPosition.TOP_CENTER, 0,"defaultBanner");
		admob.Admob.Instance().loadInterstitial();

		// AudioListener.volume is global and other scripts set it to 0, so the menu turns it back
		// on.
		AudioListener.volume = 1;
	
	}

	void Update () {



	}



	/// <summary>
	/// Replaces the top banner with a 300x250 one at the top left, then shows the career panel.
	/// </summary>
	public void carrearchose(){
		Admob.Instance().removeBanner("defaultBanner");
		Admob.Instance().initAdmob("YOUR_ADMOB_RECT_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
		Admob.Instance().showBannerRelative(new AdSize(300,250),AdPosition.TOP_LEFT,0,"defaultBanner");
		carrearselection.SetActive (true);
	} 

	public void mission1()
	{
		loading.SetActive (true);
		LoadGameScene();
		// level is static and read in Start by headlights and thundermanager. For example, 5 gives
		// rain, thunder and lights on; 1 gives snow with lights off.
		level = 1;
	}

	public void mission2()
	{
		loading.SetActive (true);
		LoadGameScene();
		level = 2;
	}

	public void mission3()
	{

		loading.SetActive (true);
		LoadGameScene();
		level = 3;

	}

	public void mission4()
	{

		loading.SetActive (true);
		LoadGameScene();
		level = 4;

	}

	public void mission5()
	{
		loading.SetActive (true);
		LoadGameScene();
		level = 5;

	}
	public void mission6()
	{
		loading.SetActive (true);
		LoadGameScene();
		level = 6;

	}
	public void mission7()
	{

		loading.SetActive (true);
		LoadGameScene();
		level = 7;

	}
	public void mission8()
	{

		loading.SetActive (true);
		LoadGameScene();
		level = 8;
	
	}
	public void mission9()
	{
		
		loading.SetActive (true);
		LoadGameScene();
		level = 9;
		
	}
	public void mission10()
	{
		
		loading.SetActive (true);
		LoadGameScene();
		level = 10;
		
	}
	public void mission11()
	{
		
		LoadGameScene();
		loading.SetActive (true);
		level = 11;
		
	}
	public void mission12()
	{
		
		LoadGameScene();
		loading.SetActive (true);
		level = 12;
		
	}
	public void mission13()
	{
		
		loading.SetActive (true);
		LoadGameScene();
		level = 13;
		
	}
	public void mission14()
	{
		loading.SetActive (true);
		Application.LoadLevel ("NewDemo");
		level = 14;
	}
	public void mission15()
	{
		
		loading.SetActive (true);
		Application.LoadLevel ("NewDemo");
		level = 15;
		
	}

	
	public void BUSSselection()
	{
		// Clears the static enemy total before leaving the level, as sceneselection and playagain
		// also do.
		levelndscript.totalenemy = 0;
		loading.SetActive (true);
		Application.LoadLevel ("busselection");
		
	}
	
	void LoadGameScene(){
		// Shown before the banner swap and the load, using the interstitial loaded in Start.
		Admob.Instance().showInterstitial();
	Admob.Instance().removeBanner("defaultBanner");
	Admob.Instance().initAdmob("YOUR_ADMOB_RECT_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
	Admob.Instance().showBannerRelative(new AdSize(300,250),AdPosition.TOP_LEFT,0,"defaultBanner");
		
		Application.LoadLevel ("scene 1");
		
	}
	
	public void sceneselection()
	{
	Admob.Instance().removeBanner("defaultBanner");
	Admob.Instance().initAdmob("YOUR_ADMOB_SELECTION_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
	// The selection screen uses its own banner unit, shown as a smart banner at top center.
	Admob.Instance().showBannerRelative(AdSize.SmartBanner, AdPosition.TOP_CENTER, 0,"defaultBanner");
		levelndscript.totalenemy = 0;
		Application.LoadLevel ("selection_scene");
		
	}
	public void Gotomainmenu()
	{

		Admob.Instance().removeBanner("defaultBanner");
		Admob.Instance().initAdmob("YOUR_ADMOB_MAIN_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
		Admob.Instance().showBannerRelative(AdSize.SmartBanner, AdPosition.TOP_CENTER, 0,"defaultBanner");
		// The ad calls after LoadLevel still run in this method.
		Application.LoadLevel ("mainmenu");

		admob.Admob.Instance().loadInterstitial();
		admob.Admob.Instance().showInterstitial();
	 }


	public void playagain()
	{
		Admob.Instance().removeBanner("defaultBanner");
		Admob.Instance().initAdmob("YOUR_ADMOB_SELECTION_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
		Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_LEFT,0,"defaultBanner");
		levelndscript.totalenemy = 0;
		// Reloads the current scene by index, leaving level unchanged.
		Application.LoadLevel (Application.loadedLevel);
	}
	public void soundon()
	{
		AudioListener.volume = 1;
		// mute records the choice; volume applies it at once.
		mute = false;
	}

	public void soundoff(){
		AudioListener.volume = 0;
		mute = true;
	}

	public void settings(){
	}

	public void backsettings(){
	}

	public void moreapps()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample+Developer");
	}

	public void rateus()
	{

		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.busdriver");
	}

	public void Quitapp()
	{
		Application.Quit ();
	}

}
