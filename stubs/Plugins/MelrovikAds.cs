// Stand-in for the SelteMex ad network, which is not rebuilt: each call logs what it would do.
// After removeAllAds no interstitial is shown.
using UnityEngine;

namespace SelteMex
{
	public static class MelrovikAds
	{
		static bool adsRemoved;
		static MelrovikAds() { Engine.Resetting += () => adsRemoved = false; }

		public static void logScreen(string screen) { Debug.Log("MelrovikAds.logScreen " + screen); }
		public static void getInterestitial(string placement)
		{
			if (!adsRemoved) Debug.Log("MelrovikAds.getInterestitial " + placement);
		}
		public static void destroyBanners() { Debug.Log("MelrovikAds.destroyBanners"); }
		public static void getExitAd(string placement) { Debug.Log("MelrovikAds.getExitAd " + placement); }
		public static bool areAllAdsRemoved() { return adsRemoved; }
		public static void removeAllAds() { adsRemoved = true; Debug.Log("MelrovikAds.removeAllAds"); }
		public static void sendAppInvite(string title, string message) { Debug.Log("MelrovikAds.sendAppInvite " + title + " | " + message); }
		public static void onApplicationQuit() { Debug.Log("MelrovikAds.onApplicationQuit"); }
		public static void onApplicationPause(bool isPaused) { Debug.Log("MelrovikAds.onApplicationPause " + isPaused); }
		public static void onApplicationResume() { Debug.Log("MelrovikAds.onApplicationResume"); }
	}
}
