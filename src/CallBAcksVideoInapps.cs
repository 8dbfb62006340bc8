/*
 * Handles the results of rewarded videos, in-app purchases and promo codes by granting coins,
 * removing ads, or unlocking levels and bows stored in PlayerPrefs. For a finished video,
 * GirlGameConfigs.currentRewardDetrails chooses which reward is given. Purchases are matched by
 * product id against fixed slots of GirlGameConfigs.mee.skus. Level unlock state is held in a
 * static array that the static helpers load and save through PlayerPrefsX, and UnlockLevel marks a
 * level as open by setting its entry to 0.
 */
using UnityEngine;
using Prime31;

public class CallBAcksVideoInapps : MonoBehaviour
    {
    public void VideoWatchedCallBacks(bool watchedFully = true)
        {
            Debug.LogError("VideoWatchedCallBacks=" + watchedFully);
            // A partial watch grants nothing and leaves the popup as it is.
            if (!watchedFully)
            {
                GirlGameConfigs.jarToast("Not rewarded..!");
                return;
            }
            // A single reward adds the configured amount, refreshes the coin label on the
            // BowSelectionPage found in the scene, and keeps the watch-video popup shown.
            if (GirlGameConfigs.currentRewardDetrails == GTARewardType.videoRewardCoins)
            {
                CoinManager.AddCoins(GirlGameConfigs.mee.videoRewardCoinsToAdd);
                FindObjectOfType<BowSelectionPage>().updatecoinstext();
                AddCoinsCallBack(GirlGameConfigs.mee.videoRewardCoinsToAdd);
                if (WatchVideoPop.Instance)
                    WatchVideoPop.Instance.gameObject.SetActive(true);
            }
            else if (GirlGameConfigs.currentRewardDetrails == GTARewardType.videoRewardCoinsDouble)
            {
                // A double reward adds twice the amount (with videoRewardCoinsToAdd at 50, 100
                // coins are added) and closes the popup.
                CoinManager.AddCoins(GirlGameConfigs.mee.videoRewardCoinsToAdd*2);
                AddCoinsCallBack((GirlGameConfigs.mee.videoRewardCoinsToAdd*2));
                if (WatchVideoPop.Instance)
                    WatchVideoPop.Instance.CloseMe();
            }
            else if (GirlGameConfigs.currentRewardDetrails == GTARewardType.unlockWeapon)
            {
                
            }
            else if (GirlGameConfigs.currentRewardDetrails == GTARewardType.unlockmissions)
            {

            }
            else if (GirlGameConfigs.currentRewardDetrails == GTARewardType.fullhealthresume)
            {
                GirlGameConfigs.jarToast("full health not implemented..");
            }
        }

    public void InappSuccessCallBacks(GooglePurchase purchase)
    {
        Debug.LogError("InappSuccessCallBacks");
        // Each branch compares the product id with one slot of skus, and only the first match
        // runs. skus[0] removes ads by saving the NoAdsDone flag and also setting no4Popups for
        // the running session.
        if (purchase.productId == GirlGameConfigs.mee.skus[0])
            {
            Debug.Log("Removed Ads.done.");
            PlayerPrefs.SetString(GirlGameConfigs.NoAdsDone, "true");
            GirlGameConfigs.no4Popups = true;
        }
        else if (purchase.productId == GirlGameConfigs.mee.skus[1])
        {
            CoinManager.AddCoins(500);
            Debug.Log("Unlock your product here");
        }
        else if (purchase.productId == GirlGameConfigs.mee.skus[2])
        {
            CoinManager.AddCoins(1000);
            Debug.Log("Unlock your product here");
        }
        else if (purchase.productId == GirlGameConfigs.mee.skus[3])
        {
            CoinManager.AddCoins(1500);
            Debug.Log("Unlock your product here");
        }
        else if (purchase.productId == GirlGameConfigs.mee.skus[3])
        {
            CoinManager.AddCoins(2500);
            Debug.Log("Unlock your product here");
        }
        else if (purchase.productId == GirlGameConfigs.mee.skus[4])
        {
            CoinManager.AddCoins(5000);
            Debug.Log("Unlock your product here");
        }
        else if (purchase.productId == GirlGameConfigs.mee.skus[5])
        {
            CoinManager.AddCoins(10000);
            Debug.Log("Unlock your product here");
        }
        else if (purchase.productId == GirlGameConfigs.mee.skus[6])
        {
            // Unlocks level indices 0 to 19. The call with 19 reloads the active scene when a
            // LevelSelection instance exists.
            GetSavedLevels();
            for (int x = 0; x < 20; x++)
            {
                UnlockLevel(x);
            }
            Debug.Log("Unlock your product here");
        }
        else if (purchase.productId == GirlGameConfigs.mee.skus[7])
        {
            // Loads the bow array, which defaults to 10 entries of 1, sets the first six entries
            // to 0, and saves after each change.
            int[] targetBows = PlayerPrefsX.GetIntArray("TargetArcheryBows", 1, 10);
            for (int x = 0; x < 6; x++)
            {
                targetBows[x] = 0;
                PlayerPrefsX.SetIntArray("TargetArcheryBows", targetBows);
            }
        }
        else if (purchase.productId == GirlGameConfigs.mee.skus[8])
        {
            // This bundle applies both the level unlock and the bow unlock.
            GetSavedLevels();
            for (int x = 0; x < 20; x++)
            {
                UnlockLevel(x);
            }

            int[] targetBows = PlayerPrefsX.GetIntArray("TargetArcheryBows", 1, 10);
            for (int x = 0; x < 6; x++)
            {
                targetBows[x] = 0;
                PlayerPrefsX.SetIntArray("TargetArcheryBows", targetBows);
            }
           
            Debug.Log("Unlock your product here");
        }
        else if (purchase.productId == GirlGameConfigs.discountID)
        {
            Debug.Log("Unlock Pro.done............Discount Rewards hear");
        }
    }

    /// <summary>
    /// Cache of the 20 level states shared by the static helpers. Each helper reloads it from, or
    /// saves it to, the TargetArcheryLevels key.
    /// </summary>
    static int[] Levels = new int[20];
    public static int[] GetSavedLevels()
    {
        // Defaults to 20 entries of 1. If the first level is still 1, it is set to 0, saved and
        // read again, so the first level comes back as 0.
        Levels = PlayerPrefsX.GetIntArray("TargetArcheryLevels", 1, 20);
        if (Levels[0] == 1)
        {
            Levels[0] = 0;
            SaveLevels();
            GetSavedLevels();
        }
        return Levels;
    }

    public static void UnlockLevel(int levelno)
    {
        // Reloads before writing so the change is applied to the stored state and not to a stale
        // copy.
        GetSavedLevels();
        Levels[levelno] = 0;
        SaveLevels();

        if (levelno == 19)
        {
            if (LevelSelection.ins)
            {
                Application.LoadLevel(Application.loadedLevel);
            }
        }
    }

    public static void SaveLevels()
    {
        PlayerPrefsX.SetIntArray("TargetArcheryLevels", Levels);
    }
    #region callbacks FOr RotationAds
    /// <summary>
    /// The rotation-ad callbacks only log the current page type.
    /// </summary>
    public void showRotationAds_Start()
    {
        Debug.Log("showRotationAds_Start=" + GirlGameConfigs.currentPageType);
    }

    public void showRotationAds_End()
    {
        Debug.Log("showRotationAds_End = " + GirlGameConfigs.currentPageType);
    }
    #endregion
    public void AddCoinsCallBack(int addedcoins)
        {
            GirlGameConfigs.jarToast("Coins added... " + addedcoins);
        }
        public void onPromoCodeCallBack(string dataa)
        {
            // Only "yes" activates. The first activation stores IsPromocodeUsed, and later
            // attempts are refused. AddCoinsCallBack(0) only shows a toast reading zero.
            if (dataa == "yes")
            {
                if (string.IsNullOrEmpty(PlayerPrefs.GetString("IsPromocodeUsed", string.Empty)))
                {
                    PlayerPrefs.SetString("IsPromocodeUsed", "Used");
                    GirlGameConfigs.jarToast("Successfully Promo Code activated..!");
                    AddCoinsCallBack(0);
                }
                else
                {
                    GirlGameConfigs.jarToast("Promo Code already used..!");
                }

            }
            else
            {
                GirlGameConfigs.jarToast("Promo Code Invalid..!");
            }
            // This check is separate from the branch above, so this code also shows the invalid
            // toast before UnlockedL is set to 550.
            if(dataa== "UNLOCK_CODE_PLACEHOLDER")
            {
            PlayerPrefs.SetInt("UnlockedL", 550);
            GirlGameConfigs.jarToast("All Level Unlocked...Go to menu and come back..");
            }
        }
    }
