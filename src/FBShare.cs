/*
 * Runs two button-driven share actions. The Facebook path logs in with read permissions and, once
 * the login callback confirms a session, opens a link share whose result callback decides whether
 * to hide this GameObject. The WhatsApp path calls shareWhatsapp on GirlGameConfigs.mee and hides
 * the GameObject three seconds later. Each entry point first sets its own public flag.
 */
using UnityEngine;
using Facebook.Unity;
using System.Collections.Generic;

public class FBShare : MonoBehaviour
{
	#region Public and Private Vars

    public bool isFbBtnClick = false;
    public bool isWhatsappBtnClick = false;
	#endregion
	// Use this for initialization
	void Start () {
	
	}

	#region FBShare Logics on Car Names
	
	public void FBShareToUnlock()
    {
        isFbBtnClick = true;
        List<string> permissions = new List<string>() { "public_profile", "email", "user_friends" };
        // AuthCallback runs when the login dialog finishes; it checks FB.IsLoggedIn rather than
        // any field of result.
        FB.LogInWithReadPermissions(permissions, AuthCallback);
    }

    private void AuthCallback(ILoginResult result)
    {
        if (FB.IsLoggedIn)
        {
            var aToken = AccessToken.CurrentAccessToken;
            Debug.Log(aToken.UserId);
            foreach (string perm in aToken.Permissions)
            {
                Debug.Log(perm);
            }
            // The share is only requested after a confirmed login, with empty title and
            // description and a null photo, and ShareCallback receives its outcome.
            FB.ShareLink(new System.Uri("http://share.example/game/fb/"), string.Empty, string.Empty, null, ShareCallback);
        }
        else
        {
            Debug.Log("User cancelled login");

        }
    }
	#endregion
	#region Whatsapp Share logic
	public void WhatsappShareToUnlock()
	{
        isWhatsappBtnClick = true;
        GirlGameConfigs.mee.shareWhatsapp(string.Empty);
		// Invoke finds UnlockCar by name, so renaming that method breaks this call; the
		// three-second delay does not wait for any share result.
		Invoke("UnlockCar", 3f);
	}
	#endregion 
	#region share callback method
    private void ShareCallback(IShareResult result)
    {
            // Of the three branches, only a result with no cancel, no error and no PostId calls
            // UnlockCar; a result carrying a PostId is only logged.
            if (result.Cancelled || !string.IsNullOrEmpty(result.Error))
            {
                Debug.Log("ShareLink Error: " + result.Error);
            }
            else if (!string.IsNullOrEmpty(result.PostId))
            {
                // Print post identifier of the shared content
                Debug.Log(result.PostId);
                Debug.Log("share success");
            }
            else
            {
                UnlockCar();
                // Share succeeded without postID
                Debug.Log("ShareLink success!");

            }
    }
    private void UnlockCar()
    {
        gameObject.SetActive(false);
    }
	#endregion

}
