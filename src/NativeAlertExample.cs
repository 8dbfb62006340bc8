/*
 * Keeps a pending alert topic in the static field test, set by the ShowAlert methods. When
 * OnAlertFinish receives "Yes", it starts the purchase matching that topic.
 */
using UnityEngine;


public class NativeAlertExample : MonoBehaviour {

    public static string test = "";
	bool testing = false;
	string log = string.Empty;
	
	void OnEnable() {
		
	}
	
	void OnDisable() {

	}
	
	/// <summary>
	/// Any other button text, or a topic that is empty or unknown, does nothing. A null clickedBtn
	/// would throw on Equals.
	/// </summary>
	void OnAlertFinish(string clickedBtn) {

		if (clickedBtn.Equals("Yes") && test == "menu") {
            JStore.instance.BuyNoads();
			testing = true;
		}

        else if (clickedBtn.Equals("Yes") && test == "level")
        {
            JStore.instance.BuyLevels ();
			testing = true;
        }

        else if (clickedBtn.Equals("Yes") && test == "upgrade")
        {
         
            JStore.instance.BuyBows();
			testing = true;
        }
    }

	
    /// <summary>
    /// Only adds a line to the private log string.
    /// </summary>
    void OnAlertCancel() {
        log += "\n Cancelled";
    }

    //SHOW ALERT

	    public static void ShowAlertMenu()
    {
        test = "menu";
    }

    public static void ShowAlertLevel()
    {
        test = "level";
    }

    public static void ShowAlertUpgrade()
    {
        test = "upgrade";
    }
}
