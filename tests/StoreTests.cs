/*
 * Exercises the store, video rewards, sharing, the back key and promo codes against the configs
 * object that Services builds. Paid sets GoogleIAB.completeNextPurchase right before a buy so that
 * purchase completes; without it the tests expect failure messages in the log and no grant. Grants
 * are read back from CoinManager, PlayerPrefs (NoAdsDone, the saved level array and the
 * TargetArcheryBows array) and the level picker's icons. Coins start at 100 in these tests.
 */
using System;
using System.Linq;
using Facebook.Unity;
using Prime31;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>Stands in for the level's spawned quit page, which BribeviaMoreGames messages by name.</summary>
public class QuitPageProbe : MonoBehaviour
{
	/// <summary>
	/// Counts Quitpagefunc messages so the back-key test can see how often the quit page was asked
	/// for.
	/// </summary>
	public int asked;
	void Quitpagefunc() { asked++; }
}

public class StoreTests : EngineTest
{
	// The plug-in object as the game places it: configs, callbacks and the older menus' JStore.
	static void Services() => Build(() =>
	{
		GameObject g = Make("GirlGameConfigs");
		// DontDestroyOnLoad keeps the configs object through later scene loads.
		Object.DontDestroyOnLoad(g);
		GirlGameConfigs c = g.AddComponent<GirlGameConfigs>();
		// Nine SKUs, sku0 to sku8, so product n appears as skuN in the log messages checked below.
		c.skus = new string[9];
		for (int i = 0; i < 9; i++) c.skus[i] = "sku" + i;
		// A fully watched rewarded video adds 300 coins.
		c.videoRewardCoinsToAdd = 300;
		g.AddComponent<CallBAcksVideoInapps>();
		return Make<JStore>("JStore");
	});

	static BowSelectionPage BowPage() => Build(() =>
	{
		BowSelectionPage p = Filled<BowSelectionPage>("BowSelectionPage");
		p.bows = new GameObject[6];
		p.bowname = new GameObject[6];
		for (int i = 0; i < 6; i++) { p.bows[i] = Make("Bow" + (i + 1)); p.bowname[i] = Make("BowName" + (i + 1)); }
		return p;
	});

	static LevelSelection Picker() => Object.FindObjectOfType<LevelSelection>();
	static int[] Bows() => PlayerPrefsX.GetIntArray("TargetArcheryBows", 1, 10);

	static void Paid(Action buy)
	{
		GoogleIAB.completeNextPurchase = true;
		buy();
	}

	// The level picker with the services, a bow page and a store page beside it, started.
	BowSelectionPage Shop(out storenew store)
	{
		// Registers the game's scenes, opens the level picker scene, adds the services, a bow page
		// and a store page, and steps a frame so they start.
		Scenes.Register();
		Engine.LoadScene("R_SelectLevel");
		Services();
		BowSelectionPage bows = BowPage();
		store = Make<storenew>("Store");
		Engine.Step(Frame);
		return bows;
	}

	[Fact]
	public void UnpaidStoreButtonsAskForTheirProductAndGrantNothing()
	{
		BowSelectionPage bows = Shop(out storenew store);
		// All nine products bought without payment.
		for (int n = 0; n < 9; n++) store.BuyActions(n);
		Picker().UnLockAllLevels();
		bows.UnlockAllBows();
		Engine.Step(Frame);

		// Coins stay 100, no-ads stays unset, 19 of 20 levels and 9 of 10 bows stay locked, and
		// sku6 and sku7 log failures.
		Assert.Equal(100, CoinManager.GetTotalCoins());
		Assert.Equal("", PlayerPrefs.GetString(GirlGameConfigs.NoAdsDone));
		Assert.Equal(19, GameManager.GetSavedLevels().Sum());
		Assert.Equal(9, Bows().Sum());
		Assert.Contains("purchase of sku6 failed", Log);
		Assert.Contains("purchase of sku7 failed", Log);
		Assert.Equal("locked", Picker().icons[19].GetComponent<Image>().sprite.name);
	}

	[Fact]
	public void CompletedPurchasesGrantCoinsNoAdsBowsAndLevels()
	{
		BowSelectionPage bows = Shop(out storenew store);
		// Product 1 adds 500, taking 100 to 600; product 0 sets NoAdsDone to true.
		Paid(() => store.BuyActions(1));
		Assert.Equal(600, CoinManager.GetTotalCoins());
		Paid(() => store.BuyActions(0));
		Assert.Equal("true", PlayerPrefs.GetString(GirlGameConfigs.NoAdsDone));

		Paid(bows.UnlockAllBows);
		// The first six bows become owned; the last four entries stay at 1.
		Assert.Equal(new[] { 0, 0, 0, 0, 0, 0, 1, 1, 1, 1 }, Bows());
		bows.OnNextBowClick();
		// Bow 2 is now owned but not selected: Available, with no buy button.
		Assert.Equal("Available", bows.statustext.text);
		Assert.False(bows.buybtn.activeSelf);

		// The last level unlocked reloads the picker, which then shows all twenty open.
		Paid(Picker().UnLockAllLevels);
		// Two frames let the picker reload.
		Engine.Run(2 * Frame);
		Assert.Equal(0, GameManager.GetSavedLevels().Sum());
		Assert.All(Picker().icons, i => Assert.Equal("unlocked", i.GetComponent<Image>().sprite.name));
		Assert.False(Picker().purchasebtn.gameObject.activeSelf);
	}

	[Fact]
	public void BowPageVideoRewardsCoinsOnlyWhenWatchedFully()
	{
		Services();
		BowSelectionPage page = BowPage();
		Engine.Step(Frame);
		// Without watchNextVideoFully set, the video gives no reward.
		page.Watchvideo();
		Assert.Contains("Not rewarded", Log);
		Assert.Equal(100, CoinManager.GetTotalCoins());

		GirlGameConfigs.watchNextVideoFully = true;
		page.Watchvideo();
		// 300 is added, 100 to 400, and the page shows it.
		Assert.Equal(400, CoinManager.GetTotalCoins());
		Assert.Equal("400", page.totalcoins.text);

		GirlGameConfigs.watchNextVideoFully = true;
		// The double reward adds 600, taking 400 to 1000.
		GirlGameConfigs.mee.showAnyRewardedVideo(GTARewardType.videoRewardCoinsDouble);
		Assert.Equal(1000, CoinManager.GetTotalCoins());
	}

	[Fact]
	public void OlderMenusStoreButtonsBuyThroughJStore()
	{
		Services();
		Make<NativeAlertExample>("NativeAlert");
		// Answering Yes to the alert tries sku0, which fails unpaid.
		NativeAlertExample.ShowAlertMenu();
		GameObject.Find("NativeAlert").SendMessage("OnAlertFinish", "Yes");
		Assert.Contains("purchase of sku0 failed", Log);

		GameObject cam = Make("Main Camera");
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		Filled<MenuPageOld>("MenuPageOld");
		Make<LVMouseDetector>("LVMouseDetector");
		// One button ahead of the camera is renamed for each press, so the same centre click hits
		// No-ads, Unlock-levels and Unlock-bows in turn, each paid.
		GameObject button = Make("No-ads");
		button.transform.position = new Vector3(0, 0, 5);
		button.AddComponent<BoxCollider>();
		foreach (string name in new[] { "No-ads", "Unlock-levels", "Unlock-bows" })
		{
			button.name = name;
			Paid(() => Click(640, 400));
		}

		Assert.Contains("purchase of sku0 completed", Log);
		Assert.Contains("purchase of sku6 completed", Log);
		Assert.Contains("purchase of sku7 completed", Log);
		Assert.Equal("true", PlayerPrefs.GetString(GirlGameConfigs.NoAdsDone));
		Assert.Equal(0, GameManager.GetSavedLevels().Sum());
		// All levels open and the first six bows owned.
		Assert.Equal(0, Bows().Take(6).Sum());
	}

	[Fact]
	public void ShareToUnlockHidesOnlyAfterAShareOrTheWhatsappDelay()
	{
		Services();
		FBShare fb = Make<FBShare>("FBShare");
		// Without a login the share logs a cancelled login and the object stays shown.
		fb.FBShareToUnlock();
		Assert.Contains("User cancelled login", Log);
		Assert.True(fb.gameObject.activeSelf);

		// With a token, the object still shows after a result carrying a PostId and hides after an
		// empty result.
		AccessToken.CurrentAccessToken = new AccessToken("user", "email");
		FB.nextShareResult = new FBResult { PostId = "post" };
		fb.FBShareToUnlock();
		Assert.True(fb.gameObject.activeSelf);
		FB.nextShareResult = new FBResult();
		fb.FBShareToUnlock();
		Assert.False(fb.gameObject.activeSelf);

		FBShare wa = Make<FBShare>("WhatsappShare");
		// WhatsappShareToUnlock hides its object after a delay between 2.9 and 3.1 s.
		wa.WhatsappShareToUnlock();
		Engine.Run(2.9f);
		Assert.True(wa.gameObject.activeSelf);
		Engine.Run(0.2f);
		Assert.False(wa.gameObject.activeSelf);
	}

	[Fact]
	public void FacebookPayMenuShowsTheUnpaidAnswer()
	{
		// The Pay menu type is looked up by name in the assembly that holds GirlGameConfigs and
		// added through the generic AddComponent by reflection; its private payProduct is then set
		// to gems.
		Type pay = typeof(GirlGameConfigs).Assembly.GetType("Facebook.Unity.Example.Pay");
		var menu = (Facebook.Unity.Example.MenuBase)typeof(GameObject).GetMethod("AddComponent")
			.MakeGenericMethod(pay).Invoke(Make("Pay"), null);
		pay.GetField("payProduct", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(menu, "gems");
		Engine.Step(Frame);
		Assert.Null(menu.LastResponse);
		// Pressing the Call Pay GUI button, then a frame, records the unpaid error as the last
		// response.
		GUILayout.Click("Call Pay");
		Engine.Step(Frame);
		Assert.Equal("Error: Pay gems: no payment made", menu.LastResponse);
	}

	static void Escape()
	{
		// Presses Escape and steps a frame so the back-key handler runs.
		Input.PressKey(KeyCode.Escape);
		Engine.Step(Frame);
	}

	[Fact]
	public void BackKeySendsLevelQuitPageOrTogglesExitPage()
	{
		// An empty exit URL in a scene named Level3 makes Escape message the level's quit page
		// instead of quitting.
		BribeviaMoreGames.ExitPageURL = string.Empty;
		Engine.RegisterScene("Level3", () => { });
		Engine.LoadScene("Level3");
		Services();
		BribeviaMoreGames more = Make<BribeviaMoreGames>("BribeviaMoreGames");
		// The probe carries the object name that the handler messages.
		QuitPageProbe quit = Make<QuitPageProbe>("UIcontrols(Clone)");
		Escape();
		Assert.Equal(1, quit.asked);
		Assert.False(Application.quitRequested);

		// With an exit URL set, Escape shows the web view and counts one exit; a second Escape
		// hides it, and the quit page is not asked again.
		BribeviaMoreGames.ExitPageURL = "http://exit.example";
		Escape();
		Assert.Contains("showWebView(http://exit.example", Log);
		Assert.Equal(1, GirlGameConfigs.mee.exitCounter);
		Escape();
		Assert.Contains("hideWebView", Log);
		Assert.Equal(1, quit.asked);

		more.ShowMoreGames();
		Assert.Contains("market://search?q=pub:Sample Studio", Application.openedURLs);
		// The static URL is cleared so later tests see it empty.
		BribeviaMoreGames.ExitPageURL = string.Empty;
	}

	[Fact]
	public void PromoCodeWorksOnceAndAWrongOneIsRefused()
	{
		Services();
		CallBAcksVideoInapps callbacks = GirlGameConfigs.mee.GetComponent<CallBAcksVideoInapps>();
		// "no" is rejected; "yes" activates and stores Used; a second "yes" is refused as already
		// used.
		callbacks.onPromoCodeCallBack("no");
		Assert.Contains("Promo Code Invalid", Log);
		callbacks.onPromoCodeCallBack("yes");
		Assert.Contains("Successfully Promo Code activated", Log);
		Assert.Equal("Used", PlayerPrefs.GetString("IsPromocodeUsed"));
		callbacks.onPromoCodeCallBack("yes");
		Assert.Contains("Promo Code already used", Log);
	}
}
