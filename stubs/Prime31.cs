// Stands in for the Prime31 Google In-App Billing plug-in (GoogleIAB): store purchases on Android.
// Nothing is paid here: a purchase fails unless a test set completeNextPurchase.
using System;
using UnityEngine;

namespace Prime31
{
	public class GooglePurchase
	{
		public string productId;
	}

	public static class GoogleIAB
	{
		// Set by a test to let the next purchase complete; cleared once used.
		public static bool completeNextPurchase;
		// Raised with each completed purchase (GirlGameConfigs hands it on to the game).
		public static event Action<GooglePurchase> purchaseSucceededEvent;

		public static void purchaseProduct(string sku)
		{
			if (!completeNextPurchase)
			{
				Debug.Log("GoogleIAB: purchase of " + sku + " failed: not paid");
				return;
			}
			completeNextPurchase = false;
			Debug.Log("GoogleIAB: purchase of " + sku + " completed");
			if (purchaseSucceededEvent != null)
				purchaseSucceededEvent(new GooglePurchase { productId = sku });
		}
	}
}
