/*
 * Starts in-app purchases through GoogleIAB, each with one entry of GirlGameConfigs.mee.skus;
 * Awake makes this the shared instance.
 */
using UnityEngine;

public class JStore : MonoBehaviour {

	public static JStore instance;

	void Awake()
	{
		instance = this;
	}

	public void BuyNoads()
	{
		Prime31.GoogleIAB.purchaseProduct (GirlGameConfigs.mee.skus [0]);
	}

	public void BuyLevels()
	{
		Prime31.GoogleIAB.purchaseProduct (GirlGameConfigs.mee.skus [6]);
	}

	public void BuyBows()
	{
		Prime31.GoogleIAB.purchaseProduct (GirlGameConfigs.mee.skus [7]);
	}
}
