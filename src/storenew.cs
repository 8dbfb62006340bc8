/*
 * Store screen: it shows rotation ads on Start, starts a GoogleIAB purchase for the SKU at the
 * chosen index, and returns to MenuPage half a second after closing.
 */
using UnityEngine;
using Prime31;
using GoogleMobileAds.Api;
public class storenew : MonoBehaviour {

	public storenew(){
	}

	void Start ()
	{
		if(GirlGameConfigs.mee)
		{	GirlGameConfigs.mee.showRotationAds(1,AdsPageType.upgradeOrLevelSelection,false);}
	}


	public void BuyActions (int no)
		
	{
		GoogleIAB.purchaseProduct (GirlGameConfigs.mee.skus [no]);
		print("buy"+no);
	}
	
	
	public void CloseClick ()
	{
		Invoke ("movetomenu",0.5f);
	}
	
	
	void movetomenu(){
		
		Application.LoadLevel ("MenuPage");
	}
	
	
	void Update () {
	
	}
}
