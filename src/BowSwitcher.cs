/*
 * Shows one bow model from a set of child objects and resets the shared shot strength. Start
 * publishes the instance through the static bows field and shows the bow numbered by currentBow;
 * other scripts switch bows through bows.switchTo.
 */
using UnityEngine;


public class BowSwitcher : MonoBehaviour
{

	public static BowSwitcher bows;

	/// <summary>
	/// One-based: 1 shows childComponents[0].
	/// </summary>
	public static int currentBow=1;
	
	public GameObject[] childComponents;
	
	void Start ()
	{
		bows = this;
		switchTo(currentBow);
	}

	public void switchTo(int bowNumber)
	{
		for (int i=0; i<childComponents.Length; i++) 
		{
			childComponents[i].SetActive(false);
		}
		// Every model goes inactive before the chosen one is turned on, so exactly one shows; bowNumber
		// must be from 1 to Length.
		childComponents [bowNumber - 1].SetActive (true);
		// Every switch sets the strength to 7000, whatever bowNumber is.
		GameController.bowStrength=7000;
	}



	/// <summary>
	/// Maps the level to a strength: levels 6 to 10 give 7500, 11 to 15 give 9500 and 16 to 20 give
	/// 11500. Levels 1 to 5, and any other level, leave it unchanged.
	/// </summary>
	void BowStrengthWorldWise()
	{
		if(GameController.currentLevel==1|| GameController.currentLevel==2||GameController.currentLevel==3||GameController.currentLevel==4||GameController.currentLevel==5)//W1
		{
		}
		else if (GameController.currentLevel==6 || GameController.currentLevel==7||GameController.currentLevel==8||GameController.currentLevel==9||GameController.currentLevel==10)
		{
			GameController.bowStrength=7500;
		}
		else if (GameController.currentLevel==11 || GameController.currentLevel==12||GameController.currentLevel==13||GameController.currentLevel==14||GameController.currentLevel==15)
		{
			GameController.bowStrength=9500;
		}
		else if (GameController.currentLevel==16 || GameController.currentLevel==17||GameController.currentLevel==18||GameController.currentLevel==19||GameController.currentLevel==20)
		{
			GameController.bowStrength=11500;
		}
	}
}
