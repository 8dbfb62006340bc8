/*
 * Drives a bow shop screen: Start shows the coin balance and bow 1, the next and previous handlers
 * step currentbow between 1 and 6 and redraw it through ShowBowNo, and OnBuyClick spends coins and
 * records the unlock. Ownership is saved as a PlayerPrefsX int array under "TargetArcheryBows",
 * where 0 means unlocked and each of the 10 entries defaults to 1 (locked). bowstatus caches the
 * saved entries while browsing, and the B*Click handlers only set BowSwitcher.currentBow for a bow
 * whose cached entry is 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class BowSelectionPage : MonoBehaviour {
	public GameObject[] bows;
	public GameObject[] bowname;
	public Text length;
	public Text range;
	public Text draweigh;
	public Text bowcosttxt;
	public Text totalcoins;
	public Text statustext;
	public GameObject buybtn;
	public GameObject statusobj;

	/// <summary>
	/// Prices indexed by bow number minus one; bowcost[0] is 0, so bow 1 costs nothing.
	/// </summary>
	int[] bowcost = new int[10] {0,2000,4500,7000,9500,12000,3500,4000,4200,5000};
	/// <summary>
	/// 1-based bow number on screen; ShowBowNo and OnBuyClick subtract one to index the arrays.
	/// </summary>
	int currentbow=1;
	/// <summary>
	/// Cached lock status per bow, 0 meaning unlocked; an entry is set only when ShowBowNo visits
	/// that bow or a purchase succeeds.
	/// </summary>
	int[] bowstatus=new int[10];


	void Awake() {
		if(GirlGameConfigs.mee) {
			GirlGameConfigs.mee.showRotationAds(1,AdsPageType.upgradeOrLevelSelection,false);
		}
	}


	// Use this for initialization
	void Start () {

		updatecoinstext();

		ShowBowNo(currentbow);



	}
	public void updatecoinstext() {
		totalcoins.text=CoinManager.GetTotalCoins().ToString();
	}
		
	 /// <summary>
	 /// Hides the first six models and names, then tweens bow no in with a scale and spin, shows
	 /// its price and either the status label or the buy button from the saved state, and fills the
	 /// stats from the switch. For no = 3 it uses bows[2] and bowcost[2] = 4500.
	 /// </summary>
	 void ShowBowNo(int no){
		for(int i=0;i<6;i++){
			bows[i].SetActive(false);
			bowname[i].SetActive(false);
		}
		bows [no - 1].SetActive (true);

		iTween.ScaleFrom (bows [no - 1], iTween.Hash ("x", 0.2f, "y", 0.2f, "time", 0.5f));
		iTween.RotateFrom (bows [no - 1], iTween.Hash ("z", -180, "time", 0.5f));



		bowname [no - 1].SetActive (true);
		bowcosttxt.text = bowcost [no - 1].ToString ();

		bowstatus [no - 1] = GetBowStatus (no);
		// Unlocked bows read Selected if already equipped, otherwise Available.
		if (bowstatus [no - 1] == 0) {
			if (no == BowSwitcher.currentBow) {
				statustext.text = "Selected";
			} else {
				statustext.text = "Available";
			}
			buybtn.SetActive (false);
			statusobj.SetActive (true);
		} else {
			statusobj.SetActive (false);
			buybtn.SetActive (true);

		}

		switch(no){
			case 1:
				length.text = "1.5M";
				range.text = "30 40 50 LBS";
				draweigh.text = "100-150M";
				break;
			case 2:
				length.text = "1.75M";
				range.text = "30 45 55 LBS";
				draweigh.text = "150-180M";
				break;
			case 3:
				length.text = "2.05M";
				range.text = "45 60 65 LBS";
				draweigh.text = "180-210M";
				break;
			case 4:
				length.text = "2.75M";
				range.text = "52 67 75 LBS";
				draweigh.text = "250-310M";
				break;
			case 5:
				length.text = "2.55M";
				range.text = "52 68 79 LBS";
				draweigh.text = "265-310M";
				break;
			case 6:
				length.text = "3.01M";
				range.text = "58 72 79 LBS";
				draweigh.text = "310-350M";
				break;
		}
	}
	public void OnNextBowClick(){
		// Keeps currentbow within the six bows the switch covers.
		if(currentbow<6){
			currentbow++;
			ShowBowNo(currentbow);
		}
	}
	public void OnPrevBowClick(){
		if(currentbow>1){
			currentbow--;
			ShowBowNo(currentbow);
		}
	}

	public void B1Click(){
		BowSwitcher.currentBow = 1;				
		statustext.text = "Selected";			
	}
	public void B2Click(){
		// A locked bow punches the buy button instead of being selected.
		if (bowstatus [1] == 0) {
			BowSwitcher.currentBow = 2;				
			statustext.text = "Selected";			
		} else {
			iTween.PunchScale(buybtn,iTween.Hash("x",0.95f,"y",0.95f,"time",0.5f,"islocal",true));
		}
	}
	public void B3Click(){
		if (bowstatus [2] == 0) {
			BowSwitcher.currentBow = 3;				
			statustext.text = "Selected";			
		}
	}
	public void B4Click(){
		if (bowstatus [3] == 0) {
			BowSwitcher.currentBow = 4;				
			statustext.text = "Selected";			
		}
	}
	public void B5Click(){
		if (bowstatus [4] == 0) {
			BowSwitcher.currentBow = 5;				
			statustext.text = "Selected";			
		}
	}
	public void B6Click(){
		if (bowstatus [5] == 0) {
			BowSwitcher.currentBow = 6;				
			statustext.text = "Selected";			
		}
	}
	public void B7Click(){
		if (bowstatus [6] == 0) {
			BowSwitcher.currentBow = 7;				
			statustext.text = "Selected";			
		}
	}
	public void B8Click(){
		if (bowstatus [7] == 0) {
			BowSwitcher.currentBow = 8;				
			statustext.text = "Selected";			
		}
	}
	public void B9Click(){
		if (bowstatus [8] == 0) {
			BowSwitcher.currentBow = 9;				
			statustext.text = "Selected";			
		}
	}
	public void B10Click(){
		if (bowstatus [9] == 0) {
			BowSwitcher.currentBow = 10;				
			statustext.text = "Selected";			
		}
	}




	public void OnBuyClick(){
		int currentcoins = CoinManager.GetTotalCoins();
		// With 5000 coins on bow 3 (cost 4500) the purchase succeeds and leaves 500; a short
		// balance does nothing.
		if(currentcoins>=bowcost[currentbow-1]){

			buybtn.SetActive (false);
			statusobj.SetActive (true);
			statustext.text = "Purchase Success";

			CoinManager.DeductCoins (bowcost [currentbow - 1]);
			updatecoinstext ();
			SetBowUnlock (currentbow);
			// Updating the cache lets the B*Click handlers accept this bow without revisiting it.
			bowstatus[currentbow-1]=0;
		}
	}

	int GetBowStatus (int bowno)
	{
			// Reads 10 entries defaulting to 1; entry 0 is forced to 0 and saved, so bow 1 reads
			// as unlocked.
			int[] BowsUnlockedStatus = PlayerPrefsX.GetIntArray ("TargetArcheryBows", 1, 10);
		if (BowsUnlockedStatus [0] == 1) {
			BowsUnlockedStatus [0] = 0;
			PlayerPrefsX.SetIntArray ("TargetArcheryBows", BowsUnlockedStatus);
		}
		
			return BowsUnlockedStatus [bowno - 1];
		
	}
			
	void SetBowUnlock (int bowno)
	{
		int[] BowsUnlockedStatus = PlayerPrefsX.GetIntArray ("TargetArcheryBows", 1, 10);
		
		if (BowsUnlockedStatus [0] == 1) {
			BowsUnlockedStatus [0] = 0;
			PlayerPrefsX.SetIntArray ("TargetArcheryBows", BowsUnlockedStatus);
		}

		// Marks the 1-based bow unlocked and saves the whole array.
		BowsUnlockedStatus[bowno - 1]=0;
		PlayerPrefsX.SetIntArray ("TargetArcheryBows", BowsUnlockedStatus);
	}

	public void OnCloseClick(){

		// Delays the scene change by half a second.
		Invoke("BackToSelectLevel",0.5f);
	}
	void BackToSelectLevel(){
		Application.LoadLevel("R_SelectLevel");	
	}


	public void UnlockAllBows(){
		// Starts an in-app purchase for the product id at skus[7].
		Prime31.GoogleIAB.purchaseProduct (GirlGameConfigs.mee.skus[7]);
	}
	public void unlock (){

		// Saves bows 1 through 6 as unlocked; bowstatus is refreshed only when ShowBowNo runs
		// again.
		for(int i=1;i<=6;i++){
			SetBowUnlock(i);
		}

	}

	public void Watchvideo(){
		GirlGameConfigs.mee.showAnyRewardedVideo(GTARewardType.videoRewardCoins);
	}
}
