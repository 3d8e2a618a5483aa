// Stand-ins for the ad services the scripts call: the AdMob plugin (namespace admob), Unity Ads,
// AppLovin and Heyzap. No network: an ad counts as loaded once its load, preload, fetch or initialize
// call was made, a show uses it up, and with none loaded a show does nothing. Each call that changes
// what a player sees writes one line.
using System.Collections.Generic;
using UnityEngine;

static class Ad
{
	/// <summary>Shows a loaded ad and uses it up; with none loaded nothing happens.</summary>
	internal static void Show(ref bool loaded, string line)
	{
		if (!loaded) return;
		loaded = false;
		Engine.Say($"{line}");
	}
}

namespace admob
{
	public record AdSize(int width, int height)
	{
		public static readonly AdSize SmartBanner = new(-1, -2), Banner = new(320, 50);
		public override string ToString() => this == SmartBanner ? "smart banner" : $"{width}x{height}";
	}

	public static class AdPosition
	{
		public const int TOP_CENTER = 0, TOP_LEFT = 1, TOP_RIGHT = 2;
		internal static readonly string[] names = { "top centre", "top left", "top right" };
	}

	public record Banner(AdSize size, int position, string unitId);

	public class Admob
	{
		static readonly Admob instance = new();
		string bannerId, interstitialId;
		public bool interstitialLoaded;
		/// <summary>The banners on screen, by name.</summary>
		public readonly Dictionary<string, Banner> banners = new();

		public static Admob Instance() => instance;

		public void initAdmob(string bannerId, string interstitialId)
		{
			this.bannerId = bannerId;
			this.interstitialId = interstitialId;
		}

		public void showBannerRelative(AdSize size, int position, int marginY, string name)
		{
			banners[name] = new Banner(size, position, bannerId);
			Engine.Say($"admob banner {name}: {size} at {AdPosition.names[position]}, unit {bannerId}");
		}

		public void removeBanner(string name)
		{
			if (banners.Remove(name)) Engine.Say($"admob banner {name} removed");
		}

		public void loadInterstitial() => interstitialLoaded = true;

		public void showInterstitial() => Ad.Show(ref interstitialLoaded, $"admob interstitial {interstitialId} shown");
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static bool ready;
		public static void Initialize(string gameId) => ready = true;
		public static bool IsReady() => ready;

		public static void Show() => Ad.Show(ref ready, "unity ads video shown");
	}
}

public static class AppLovin
{
	static bool preloaded;
	public static void SetSdkKey(string key) { }
	public static void InitializeSdk() { }
	public static void PreloadInterstitial() => preloaded = true;
	public static bool IsPreloadedInterstitialVideo() => preloaded;

	public static void ShowInterstitial() => Ad.Show(ref preloaded, "applovin interstitial shown");
}

namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;
		public static void Start(string publisherId, int flags) { }
	}

	public static class HZInterstitialAd
	{
		static bool available;
		public static void Fetch() => available = true;
		public static bool isAvailable() => available;

		public static void Show() => Ad.Show(ref available, "heyzap interstitial shown");
	}
}
