using UnityEngine;

public class CoinManager : MonoBehaviour {

	static int totalcoins=0;

	public static int GetTotalCoins(){
		GetSavedCoins();

		return totalcoins;
	}
	public static void AddCoins(int amt){
		GetTotalCoins();
		totalcoins=totalcoins+amt;
		SaveCoins();
	}
	public static void DeductCoins(int amt){
		GetTotalCoins();
		if(totalcoins>=amt){
				totalcoins=totalcoins-amt;
				SaveCoins();
		}
	}
	static void GetSavedCoins(){
		#if UNITY_ANDROID


		totalcoins = PlayerPrefs.GetInt("TargetArcheryCoins",100);
		#endif
	}
	static void SaveCoins(){
		#if UNITY_ANDROID
		PlayerPrefs.SetInt("TargetArcheryCoins",totalcoins);
		#endif

	}
}
