// Stand-in for the Chartboost ad plug-in (an ad service is not rebuilt): every ad asked for becomes
// available, and showing one prints it and raises its events, each answer later from the frame loop.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK {

	public enum CBLocation { Default, Startup, GameOver }

	public enum CBImpressionError { NoAdFound }

	public static class Chartboost {
		public static Action<CBLocation, CBImpressionError> didFailToLoadInterstitial, didFailToLoadRewardedVideo;
		public static Action<CBLocation> didClickInterstitial, didCloseInterstitial, didDismissInterstitial, didCacheInterstitial;
		public static Action<CBLocation> didCacheRewardedVideo, didClickRewardedVideo, didCloseRewardedVideo, didDismissRewardedVideo;
		public static Action<CBLocation, int> didCompleteRewardedVideo;

		/// <summary>Coins a watched video is worth.</summary>
		const int REWARD = 10;

		static HashSet<string> Disponibles { get { return PluginAnswer.State<HashSet<string>>(); } }

		public static void cacheInterstitial(CBLocation location) {
			// Always caches after PluginAnswer's delay and never raises didFailToLoadInterstitial,
			// which the real SDK raises when no ad is found.
			PluginAnswer.Later(() => { Disponibles.Add("interstitial " + location); PluginAnswer.Raise(didCacheInterstitial, location); });
		}

		public static bool hasInterstitial(CBLocation location) { return Disponibles.Contains("interstitial " + location); }

		public static void showInterstitial(CBLocation location) {
			Disponibles.Remove("interstitial " + location);
			Debug.Log("Chartboost stand-in: the interstitial ad shows at " + location);
			PluginAnswer.Later(() => { PluginAnswer.Raise(didCloseInterstitial, location); PluginAnswer.Raise(didDismissInterstitial, location); });
		}

		public static void cacheRewardedVideo(CBLocation location) {
			PluginAnswer.Later(() => { Disponibles.Add("video " + location); PluginAnswer.Raise(didCacheRewardedVideo, location); });
		}

		public static bool hasRewardedVideo(CBLocation location) { return Disponibles.Contains("video " + location); }

		public static void showRewardedVideo(CBLocation location) {
			Disponibles.Remove("video " + location);
			Debug.Log("Chartboost stand-in: the rewarded video plays at " + location);
			// Rewards a fixed 10 coins; the real SDK passes the amount set for the location.
			PluginAnswer.Later(() => { PluginAnswer.Raise(didCompleteRewardedVideo, location, REWARD); PluginAnswer.Raise(didCloseRewardedVideo, location); });
		}
	}
}
