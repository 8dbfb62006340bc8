/*
 * Reward and ad-page enums; AdsPageType fixes the values 0 to 6, so casts to and from int stay
 * stable.
 */
using UnityEngine;



	public enum GTARewardType
	{
		videoRewardCoins,videoRewardCoinsDouble,
		unlockWeapon,
		unlockmissions,
		fullhealthresume
	}
	public enum AdsPageType
	{
		menu=0,
		upgradeOrLevelSelection=1,
		ingame= 2,
		lc=  3,
		lf= 4,
		prelf= 5,
		BlankPage= 6
	}
