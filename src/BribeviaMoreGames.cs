/*
 * Bridges Unity to an Android Java helper class through static AndroidJavaClass calls for sharing,
 * rate popups, toasts and a web view, and handles the back key. mee holds the last awakened
 * instance for global access. IsExitShowing records whether Update or showWebview opened the web
 * view, so the next back press hides it; with no web view and an empty ExitPageURL, back goes to
 * an in-level quit page or quits the app.
 */
using UnityEngine;

public class BribeviaMoreGames : MonoBehaviour
{
	[HideInInspector] public bool IsMoreGamesShowing = false;
	[HideInInspector] public bool IsExitShowing = false;

	/// <summary>
	/// Empty means no exit page, so Update skips the web view.
	/// </summary>
	static public string ExitPageURL=string.Empty;

	public static BribeviaMoreGames mee;

	/// <summary>
	/// When true, Update ignores every frame outside the MenuPage scene, the back key included.
	/// </summary>
	public bool needExitWebViewOnlyOnMenuPage = false;

	void Awake ()
	{
		mee = this;
	}

	void OnGUI ()
	{

	}

	public void ShowMoreGames ()
	{
		// Opens a Play Store search URL for the publisher's listings.
		Application.OpenURL("market://search?q=pub:Sample Studio");
	}

	public void Share ()
	{

	}

	public void WhatsappShare (string info, string url)
	{
		// Each call creates and disposes a Java class handle; text and url are joined with a
		// newline.
		using (AndroidJavaClass androidActivity = new AndroidJavaClass ("com.bribevia.moregames.webViewClass")) {

			androidActivity.CallStatic ("WhatsAppShare", info + "\n" + url);
		}
	}

	public void TwitterShare (string info, string url)
	{
		using (AndroidJavaClass androidActivity = new AndroidJavaClass ("com.bribevia.moregames.webViewClass")) {
			androidActivity.CallStatic ("shareTwitter", info + "\n" + url);
		}
	}

	public void FBMessangerShare (string info, string url)
	{
		using (AndroidJavaClass androidActivity = new AndroidJavaClass ("com.bribevia.moregames.webViewClass")) {
			androidActivity.CallStatic ("shareFBMessenger", info + "\n" + url);
		}
	}

	public void ShowRatePopup (string gameNamee)
	{
		Debug.Log ("Showing Rate popup");
		using (AndroidJavaClass androidActivity = new AndroidJavaClass ("com.bribevia.moregames.webViewClass")) {
			androidActivity.CallStatic ("showRatePopup", gameNamee);
		}
	}

	public void ShowToast (string message)
	{
		Debug.Log ("Showing Rate popup");
		using (AndroidJavaClass androidActivity = new AndroidJavaClass ("com.bribevia.moregames.webViewClass")) {
			androidActivity.CallStatic ("showToastMessage", message);
		}
	}

	void Update ()
	{
		if (needExitWebViewOnlyOnMenuPage) {
			if (UnityEngine.SceneManagement.SceneManager.GetActiveScene ().name != "MenuPage") {
				Debug.Log ("Exit only on Menu");
				return;
			}
		}

		if (Input.GetKeyDown (KeyCode.Escape)) {
			print ("---pluginTest backSPace pressed");
			using (AndroidJavaClass androidActivity = new AndroidJavaClass ("com.bribevia.moregames.webViewClass")) {

				// Back toggles: a visible web view is hidden first.
				if (IsExitShowing) {
					Debug.Log ("Is Showing already.. hiding now");
					androidActivity.CallStatic ("hideWebView");
					IsExitShowing = false;
				} else if (ExitPageURL != string.Empty) {
					Debug.Log ("Is hide already.. showing now");
					androidActivity.CallStatic ("showWebView", ExitPageURL, GirlGameConfigs.packageID);
					IsExitShowing = true;
					GirlGameConfigs.mee.setCounterExit();
				}	else {
					// In scenes whose name contains Level, except Levelcomplete, the UIcontrols
					// instance gets the quit message if it exists; elsewhere back quits.
					if( Application.loadedLevelName.Contains("Level") && Application.loadedLevelName != "Levelcomplete"){
						if (GameObject.Find("UIcontrols(Clone)") != null)
						{
							GameObject.Find("UIcontrols(Clone)").SendMessage("Quitpagefunc");
						}
						else
						{
							Application.Quit();
						}
						IsExitShowing = false;
					} else {


						Application.Quit();
					}
				}
			}
		}
	}

	

	public void justLoadWebview (string linkToLoad)
	{
		using (AndroidJavaClass androidActivity = new AndroidJavaClass ("com.bribevia.moregames.webViewClass")) {
			// The third argument sets this apart from showWebview, and IsExitShowing stays
			// unchanged, so a back press does not hide it.
			androidActivity.CallStatic ("showWebView", linkToLoad, GirlGameConfigs.packageID, "justload");	
		}
		Debug.Log ("Loading Webview=" + linkToLoad);
	}

	public void showWebview (string linkToLoad)
	{
		using (AndroidJavaClass androidActivity = new AndroidJavaClass ("com.bribevia.moregames.webViewClass")) {
			androidActivity.CallStatic ("showWebView", linkToLoad, GirlGameConfigs.packageID);	
		}
		IsExitShowing = true;
		Debug.Log ("Showing Webview=" + linkToLoad);

	}


}
