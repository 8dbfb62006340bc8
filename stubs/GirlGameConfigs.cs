// Stands in for the GirlGameConfigs ads, share and config plug-in: rotation ads, rewarded videos,
// WhatsApp share and toasts. No ad or video shows here: a video counts as watched only when a test
// set watchNextVideoFully. Answers go to CallBAcksVideoInapps on the same GameObject by SendMessage.
using UnityEngine;
using Prime31;

public class GirlGameConfigs : MonoBehaviour
{
	public static GirlGameConfigs mee;
	public static string packageID = string.Empty;
	public static string discountID = string.Empty;
	public static string NoAdsDone = "NoAdsDone";
	public static bool no4Popups;
	public static GTARewardType currentRewardDetrails;
	public static AdsPageType currentPageType;
	// Set by a test to have the next rewarded video watched fully; cleared once used.
	public static bool watchNextVideoFully;

	public string[] skus;
	public int videoRewardCoinsToAdd;
	// How many times the exit page was shown.
	public int exitCounter;

	void Awake()
	{
		mee = this;
		GoogleIAB.purchaseSucceededEvent -= PurchaseSucceeded;
		GoogleIAB.purchaseSucceededEvent += PurchaseSucceeded;
	}

	static void PurchaseSucceeded(GooglePurchase purchase)
	{
		if (mee)
			mee.gameObject.SendMessage("InappSuccessCallBacks", purchase);
	}

	public void showRotationAds(int level, AdsPageType page, bool x)
	{
		currentPageType = page;
	}

	public void showAnyRewardedVideo(GTARewardType type)
	{
		currentRewardDetrails = type;
		bool watched = watchNextVideoFully;
		watchNextVideoFully = false;
		gameObject.SendMessage("VideoWatchedCallBacks", watched);
	}

	public void setCounterExit()
	{
		exitCounter++;
		Debug.Log("GirlGameConfigs: exit page counted: " + exitCounter);
	}

	public void shareWhatsapp(string text)
	{
		Debug.Log("GirlGameConfigs: WhatsApp share: " + text);
	}

	public static void jarToast(string text)
	{
		Debug.Log("GirlGameConfigs: toast: " + text);
	}
}
