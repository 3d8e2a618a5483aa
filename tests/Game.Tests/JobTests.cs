// One test a job of shared/JOBS.md, played through the example's scene layouts and commands, then the
// rules the jobs rest on. The scripts share static state and one engine, so the tests run one at a time.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using admob;
using SWS;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// xUnit builds a new JobTests per test, so the constructor runs before each one. The scripts'
/// static fields and the engine's state carry over between tests, so a test that depends on one,
/// such as totalenemy, CheckColorSelection or ChangeControll, sets it first.
/// </summary>
public class JobTests
{
	readonly StringWriter output = new();

	public JobTests()
	{
		// From here on, every line from Engine.Say and Game.Run goes into this writer.
		Console.SetOut(output);
		// The game-over test leaves the static time scale at 0, so each test puts it back at 1.
		Time.timeScale = 1;
	}

	/// <summary>A fresh load of the scene, then the commands; returns what the commands wrote.</summary>
	string Play(string scene, params string[] commands)
	{
		// Loading runs the layout and every Start before Run clears the writer, so the returned
		// text holds only what the commands wrote.
		Game.Load(scene);
		return Run(commands);
	}

	string Run(params string[] commands)
	{
		output.GetStringBuilder().Clear();
		foreach (var command in commands) Game.Run(command);
		return output.ToString();
	}

	/// <summary>
	/// Reads the scene list directly, so unlike GameObject.Find it also finds inactive objects. It
	/// throws when no object has the name and never sees prefabs.
	/// </summary>
	static GameObject Get(string name) => Engine.objects.First(o => o.name == name);
	static T Of<T>(string name) => Get(name).GetComponent<T>();
	/// <summary>
	/// Null when the renderer has no material, which marks a car that was not painted.
	/// </summary>
	static string Material(string name) => Of<Renderer>(name).material?.name;
	/// <summary>
	/// Throws when no banner named defaultBanner is on screen.
	/// </summary>
	static Banner Shown => Admob.Instance().banners["defaultBanner"];

	[Fact]
	public void MenuOpensWithBannerInterstitialAndSound()
	{
		// Both values are set opposite to what the asserts expect, so the asserts can pass only if
		// loading the menu changed them.
		Admob.Instance().interstitialLoaded = false;
		AudioListener.volume = 0;
		Play("mainmenu");
		Assert.Equal(new Banner(AdSize.SmartBanner, AdPosition.TOP_CENTER, "YOUR_ADMOB_MAIN_BANNER_ID"), Shown);
		Assert.True(Admob.Instance().interstitialLoaded);
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void PickPaintsBodyAndFrontFlagAndIsReappliedOnLoad()
	{
		Play("mainmenu", "click ChinaF");
		Assert.Equal(3, ChangeCarColor.CheckColorSelection);
		Assert.Equal(("China", "FrontFlagChina"), (Material("menucar"), Material("frontflag")));
		// The pick lives in a static field, so a fresh menu load is expected to paint the car the
		// same way.
		Play("mainmenu");
		Assert.Equal(("China", "FrontFlagChina"), (Material("menucar"), Material("frontflag")));
	}

	[Fact]
	public void GreenPlanKeepsFrontFlagAndPickOutsideRangeChangesNothing()
	{
		Play("mainmenu", "click JapanF", "click BlueColorF");
		Assert.Equal(("GreenPlan", "FrontFlagJapan"), (Material("menucar"), Material("frontflag")));
		Play("scene 1");
		Assert.Equal(("GreenPlan", null), (Material("bus"), Material("busflag")));
		// 0 is a selection the test expects to change nothing, leaving both renderers without a
		// material.
		ChangeCarColor.CheckColorSelection = 0;
		Play("mainmenu");
		Assert.Equal((null, null), (Material("menucar"), Material("frontflag")));
	}

	[Fact]
	public void PickIsShownOnTheBusInTheGame()
	{
		Play("mainmenu", "click RussiaF");
		Play("scene 1");
		Assert.Equal(("Russia", "FrontFlagRussia"), (Material("bus"), Material("busflag")));
	}

	[Fact]
	public void ModeChoiceSwapsBannerShowsPanelAndSetsMode()
	{
		Play("mainmenu", "click carrearchose");
		Assert.Equal(new Banner(new AdSize(300, 250), AdPosition.TOP_LEFT, "YOUR_ADMOB_RECT_BANNER_ID"), Shown);
		Assert.True(Get("modepanel").activeSelf);
		Assert.False(Get("animcan").activeSelf);
		Assert.Contains("scene loaded: selection_scene", Run("click freemode"));
		Assert.True(managelevel.free);
		// carrearchose is clicked again because the previous click loaded a new scene with new
		// objects.
		Assert.Contains("scene loaded: selection_scene", Run("click carrearchose", "click carrearmode"));
		Assert.False(managelevel.free);
	}

	[Fact]
	public void WeatherChoiceShowsLoadingAndLoadsTheGame()
	{
		Game.Load("mainmenu");
		// Taken before the click: after the swap this object leaves the scene list, but the
		// reference still reads the activeSelf it was left with.
		var loading = Get("loading");
		Assert.Contains("scene loaded: scene 1", Run("click night"));
		Assert.Equal("night", changeweather.weather);
		Assert.True(loading.activeSelf);
	}

	[Fact]
	public void MissionShowsInterstitialSwapsBannerAndLoadsTheGame()
	{
		Game.Load("mainmenu");
		var loading = Get("loading");
		var said = Run("click mission3");
		Assert.Equal(3, sceneManager.level);
		Assert.True(loading.activeSelf);
		// The three ad lines must come in this order, separated by line feeds.
		Assert.Contains("admob interstitial YOUR_ADMOB_INTERSTITIAL_ID shown\nadmob banner defaultBanner removed\nadmob banner defaultBanner: 300x250 at top left", said);
		Assert.Contains("scene loaded: scene 1", said);
	}

	[Theory]
	[InlineData(14)]
	[InlineData(15)]
	public void DemoMissionsSkipInterstitialAndBannerSwap(int mission)
	{
		Game.Load("mainmenu");
		var loading = Get("loading");
		var said = Run($"click mission{mission}");
		Assert.Equal(mission, sceneManager.level);
		Assert.True(loading.activeSelf);
		Assert.Contains("scene loaded: NewDemo", said);
		Assert.DoesNotContain("interstitial", said);
		Assert.DoesNotContain("300x250", said);
	}

	[Fact]
	public void StormLevelRainsAndFlashesThunder()
	{
		Play("mainmenu", "click mission5");
		Assert.True(Get("rain").activeSelf);
		Assert.False(Get("snow").activeSelf);
		var (scales, said) = (new List<float>(), "");
		// 90 waits of 0.1 seconds, five frames each, sample the thunder scale over 9 seconds. Only
		// 0 and 1 may appear, and both must.
		for (var i = 0; i < 90; i++)
		{
			said += Run("wait 0.1");
			scales.Add(Get("thunder").transform.localScale.x);
		}
		Assert.Equal(new[] { 0f, 1f }, scales.Distinct().OrderBy(x => x));
		Assert.Matches("thunder plays thunder[12] at 0.7", said);
	}

	[Theory]
	[InlineData(11, true, false)]
	[InlineData(9, false, true)]
	[InlineData(3, false, false)]
	public void LevelSetsPickSnowAndHeadlights(int level, bool snow, bool lights)
	{
		// wait 0.02 is exactly one frame, enough for the level's Start and first Update.
		Play("mainmenu", $"click mission{level}", "wait 0.02");
		Assert.Equal((snow, false, false), (Get("snow").activeSelf, Get("rain").activeSelf, Get("thunder").activeSelf));
		Assert.Equal(lights, Of<Light>("headlightL").enabled);
	}

	[Fact]
	public void HeadlightsStartByLevelAndFlipOnClick()
	{
		Play("mainmenu", "click mission6");
		Assert.True(headlights.lightson);
		Run("click lights");
		Assert.False(headlights.lightson);
		Assert.False(Of<Light>("headlightL").enabled || Of<Light>("headlightR").enabled);
		Run("click lights");
		Assert.True(Of<Light>("headlightL").enabled && Of<Light>("headlightR").enabled);
	}

	[Fact]
	public void SceneNavigationSwapsBannerResetsEnemiesAndLoads()
	{
		levelndscript.totalenemy = 4;
		Assert.Contains("smart banner at top centre, unit YOUR_ADMOB_SELECTION_BANNER_ID\nscene loaded: selection_scene", Play("scene 1", "click sceneselection"));
		Assert.Equal(0, levelndscript.totalenemy);

		levelndscript.totalenemy = 4;
		Assert.Contains("scene loaded: busselection", Run("click BUSSselection"));
		Assert.Equal(0, levelndscript.totalenemy);

		levelndscript.totalenemy = 4;
		Assert.Contains("320x50 at top left, unit YOUR_ADMOB_SELECTION_BANNER_ID\nscene loaded: scene 1", Play("scene 1", "click playagain"));
		Assert.Equal(0, levelndscript.totalenemy);

		Assert.Contains("smart banner at top centre, unit YOUR_ADMOB_MAIN_BANNER_ID\nadmob interstitial YOUR_ADMOB_INTERSTITIAL_ID shown\nscene loaded: mainmenu", Run("click Gotomainmenu"));
	}

	[Fact]
	public void SoundLinksAndQuit()
	{
		Play("mainmenu", "click soundoff");
		Assert.Equal((0f, true), (AudioListener.volume, sceneManager.mute));
		Run("click soundon");
		Assert.Equal((1f, false), (AudioListener.volume, sceneManager.mute));
		Assert.Contains("url opened: https://play.google.com/store/apps/details?id=com.example.busdriver", Run("click rateus"));
		Assert.Contains("url opened: https://play.google.com/store/apps/developer?id=Sample+Developer", Run("click moreapps"));
		Run("click Quitapp");
		Assert.True(Engine.quit);
		Engine.quit = false;
	}

	[Fact]
	public void EngineStartBringsBackCanvasAndSound()
	{
		// 0.16 seconds is 8 frames.
		Play("scene 1", "wait 0.16");
		Assert.Equal((0f, false), (AudioListener.volume, Get("RCCCanvas").activeSelf));
		Assert.Contains("startbutton plays impact at 0.7", Run("click start1"));
		Assert.Equal((1f, 0f), (AudioListener.volume, Get("startbutton").transform.localScale.x));
		Run("wait 0.5");
		Assert.Equal((true, false), (Get("RCCCanvas").activeSelf, Get("startbutton").activeSelf));
	}

	[Fact]
	public void CameraSwitchKeepsExactlyOneActive()
	{
		Play("scene 1", "click changecam1");
		Assert.Equal((true, false), (Get("orbitcam").activeSelf, Get("rcccam").activeSelf));
		Run("click changecam1");
		Assert.Equal((false, true), (Get("orbitcam").activeSelf, Get("rcccam").activeSelf));
	}

	[Fact]
	public void SteeringModeFlipsButtonsAndWheel()
	{
		// ChangeControll is static, so it is set before the load to fix the mode the test starts
		// from.
		ChangeControl.ChangeControll = 1;
		Play("scene 1", "click StearingOnOff");
		var car = Of<RCCCarControllerV2>("bus");
		Assert.Equal((false, false, true, false), (Get("left").activeSelf, Get("right").activeSelf, car.steeringWheelControl, car.useAccelerometerForSteer));
		Run("click StearingOnOff");
		Assert.Equal((true, true, false, false), (Get("left").activeSelf, Get("right").activeSelf, car.steeringWheelControl, car.useAccelerometerForSteer));
	}

	[Fact]
	public void IndicatorShowsThenHidesTheMiObjects()
	{
		// The four Mi objects and their 0i counterparts, made by Named from the indicator's
		// fields.
		string[] on = { "mi", "doubledeckerMi", "PLayerMi", "GreenBusMi" }, off = { "oi", "doubledecker0i", "Player0i", "GreenBus0i" };
		Play("scene 1", "click indi");
		Assert.Equal((true, false), (Of<Animator>("m").enabled, Of<Animator>("other1").enabled));
		Assert.All(on, name => Assert.True(Get(name).activeSelf));
		Assert.All(off, name => Assert.False(Get(name).activeSelf));
		Run("click indi");
		Assert.False(Of<Animator>("m").enabled);
		Assert.All(on.Concat(off), name => Assert.False(Get(name).activeSelf));
	}

	[Fact]
	public void TrafficHonksAndWaitsWhileThePlayerIsInside()
	{
		// One second is 50 frames, enough for the traffic car to have moved along the path before
		// the player collider enters.
		Play("scene 1", "wait 1");
		Assert.Contains("horn plays horn at 0.7", Run("enter trafficcar Player"));
		var car = Get("trafficcar").transform;
		var wheel = Get("wheel").transform;
		// Vector3 and Quaternion are record structs, so the equality below means the car did not
		// move and the wheel did not turn.
		var (position, rotation) = (car.position, wheel.rotation);
		Run("wait 1");
		Assert.Equal((position, rotation), (car.position, wheel.rotation));
		Run("exit trafficcar Player", "wait 1");
		Assert.NotEqual(position, car.position);
		Assert.NotEqual(rotation, wheel.rotation);
	}

	[Fact]
	public void PickupPlaysCutsceneAndFillsTheBus()
	{
		// The returned text includes the frame run after the trigger.
		Assert.Contains("pickup plays impact at 1.2", Play("scene 1", "enter pickup Player"));
		Assert.Equal((false, true, false), (Get("pickupsprite").activeSelf, Get("animcan").activeSelf, Get("camchange").activeSelf));
		Run("wait 1");
		Assert.True(Of<Rigidbody>("bus").isKinematic);
		Assert.True(Of<Animator>("passenger").enabled && Of<Animator>("passenger").bools["pick"]);
		Assert.True(Of<splineMove>("passenger").enabled);
		Assert.Equal(Of<PathManager>("path"), Of<splineMove>("passenger").pathContainer);
		Run("wait 15");
		Assert.Equal((true, false), (Get("fade").activeSelf, Of<Rigidbody>("bus").isKinematic));
		Assert.Equal((false, true), (Get("interiorempty").activeSelf, Get("interiorfull").activeSelf));
		Assert.Equal((true, false), (Get("camchange").activeSelf, Get("pickup").activeSelf));
		Run("enter passenger ride");
		// Entering the ride collider is expected to destroy the passenger, which removes it from
		// the scene list.
		Assert.DoesNotContain(Engine.objects, o => o.name == "passenger");
	}

	[Fact]
	public void DropPlaysCutsceneThenShowsOneAdAndEndsTheDrive()
	{
		levelndscript.totalenemy = 4;
		Play("scene 1", "enter drop Player");
		var camera = Get("rcccam");
		Assert.All(new[] { "droppassenger1", "droppassenger2", "droppassenger3", "finishcam" }, name => Assert.True(Get(name).activeSelf));
		Assert.Equal((false, false, Get("bus").transform), (camera.activeSelf, camera.GetComponent<RCCCarCamera>().enabled, camera.transform.parent));
		Assert.Contains("drop plays impact at 0.7", Run("wait 1"));
		Assert.True(Of<Rigidbody>("bus").isKinematic);
		Assert.True(Of<Animator>("droppassenger2").enabled && Of<splineMove>("droppassenger2").enabled);
		Run("wait 7");
		Assert.Equal((Get("finishcam").transform.position, null), (camera.transform.position, camera.transform.parent));
		var said = Run("wait 2");
		// Of all lines ending in shown, exactly one, the Unity Ads video, may appear.
		Assert.Equal(new[] { "unity ads video shown" }, said.Split('\n').Where(line => line.EndsWith("shown")));
		Assert.Equal(new Banner(new AdSize(300, 250), AdPosition.TOP_RIGHT, "YOUR_ADMOB_RECT_BANNER_ID"), Shown);
		Assert.Equal((true, true, true, false), (Get("fade").activeSelf, camera.activeSelf, camera.GetComponent<RCCCarCamera>().enabled, Of<Rigidbody>("bus").isKinematic));
		Assert.Equal((0, 0f), (levelndscript.totalenemy, AudioListener.volume));
		Assert.Equal((false, false), (Get("steering").activeSelf, Get("drop").activeSelf));
	}

	[Fact]
	public void DropFallsBackToAppLovinThenAdMobAndPlaysOnlyOnce()
	{
		Game.Load("scene 1");
		// Showing in advance uses up the stub's Unity Ads flag, so no video is ready at the drop
		// and the AppLovin interstitial is expected instead.
		UnityEngine.Advertisements.Advertisement.Show();
		// Entering twice must still play the drop sound only once.
		var said = Run("enter drop Player", "enter drop Player", "wait 10");
		Assert.Contains("applovin interstitial shown", said);
		Assert.DoesNotContain("unity ads", said);
		Assert.Single(said.Split('\n'), line => line == "drop plays impact at 0.7");

		Game.Load("scene 1");
		UnityEngine.Advertisements.Advertisement.Show();
		// Now Unity Ads and AppLovin are both used up, leaving AdMob, whose interstitial is
		// expected to be loaded again afterwards.
		AppLovin.ShowInterstitial();
		said = Run("enter drop Player", "wait 10");
		Assert.Contains("admob interstitial YOUR_ADMOB_INTERSTITIAL_ID shown", said);
		Assert.DoesNotContain("applovin", said);
		Assert.True(Admob.Instance().interstitialLoaded);
	}

	[Fact]
	public void GameOverShowsAdsAndStopsTime()
	{
		// The collider tagged bus is the bus itself; the next test shows busbody, tagged Player,
		// is ignored.
		var said = Play("scene 1", "enter gameover bus");
		Assert.Equal(new Banner(new AdSize(300, 250), AdPosition.TOP_RIGHT, "YOUR_ADMOB_RECT_BANNER_ID"), Shown);
		Assert.Contains("heyzap interstitial shown\nunity ads video shown", said);
		Assert.Equal((1f, 0f, 0f), (Get("over").transform.localScale.x, AudioListener.volume, Time.timeScale));
	}

	[Fact]
	public void GameOverIgnoresOtherTags()
	{
		var said = Play("scene 1", "enter gameover Player");
		Assert.DoesNotContain("shown", said);
		Assert.Equal((0f, 1f), (Get("over").transform.localScale.x, Time.timeScale));
	}

	[Fact]
	public void BarrierLeavesItsParentAndOpensForThePlayer()
	{
		Play("scene 1");
		Assert.Null(Get("barrier").transform.parent);
		Run("enter barrier Player");
		Assert.Equal((true, false), (Get("green").activeSelf, Get("red").activeSelf));
	}

	[Fact]
	public void RaceFlagSetByRaceClearedByBrakeAndAtStart()
	{
		Play("scene 1", "click race");
		Assert.True(dragable.racevar);
		Play("scene 1");
		Assert.False(dragable.racevar);
		Run("click race", "click brake");
		Assert.False(dragable.racevar);
	}

	[Fact]
	public void EffectsFadeLightRespawnPrefabPlaceGarageAndDisable()
	{
		// 0.48 seconds is 24 frames, and the lamp is expected to still be at 2.
		Play("scene 1", "wait 0.48");
		Assert.Equal(2f, Of<Light>("lamp").intensity);
		Run("wait 1");
		Assert.InRange(Of<Light>("lamp").intensity, 0.9f, 1.1f);
		var spark = Get("spark(Clone)");
		Assert.Equal(Get("spawner").transform, spark.transform.parent);
		Run("wait 1.5");
		Assert.Equal(0f, Of<Light>("lamp").intensity);
		// A destroyed object converts to false, so the first spark is gone and a new clone sits
		// under the spawner.
		Assert.False(spark);
		Assert.Equal(Get("spawner").transform, Get("spark(Clone)").transform.parent);
		Assert.Equal(new Vector3(171.2f, 172.32f, -0.1875f), Get("garagedata(Clone)").transform.position);
		Assert.False(Get("oldpath").activeSelf);
		Assert.False(Of<RCCCarControllerV2>("parkedcar").enabled);
	}
}
