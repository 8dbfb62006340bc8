using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Every 6 seconds, after a 1-second delay, raises one random target and lowers it 5 seconds later.
/// </summary>
public class TargetRandomAnim : MonoBehaviour {
	public int randomNumber;
	public int selectedRandomNumber;

	public List<GameObject> myTargets = new List<GameObject>();

	public static TargetRandomAnim mee;

	// Use this for initialization
	void Start () {
		// Static handle used by target scripts to remove the hit target from myTargets.
		mee = this;
		InvokeRepeating("TargetGetUp",1,6);
	}
	
	public void FallDown(){
		// Lowers the target at the current randomNumber, which may have changed since it was
		// raised.
		Debug.LogError("---- FallDown:::"+randomNumber);

		if (randomNumber < myTargets.Count) {
			iTween.RotateTo (myTargets [randomNumber], iTween.Hash ("x", 90, "easetype", iTween.EaseType.spring));
		}
	}
	
	public void TargetGetUp(){

		// Max is exclusive, so the result is a valid index; with an empty list it is 0 and the
		// check below skips the pop-up.
		randomNumber = Random.Range (0, myTargets.Count);
		selectedRandomNumber = randomNumber;
		Debug.LogError("TargetGetup random number:::"+selectedRandomNumber);
	
		
		if (randomNumber < myTargets.Count) {
			Debug.Log("Random number"+myTargets[randomNumber].gameObject.name);
			iTween.RotateTo (myTargets [randomNumber], iTween.Hash ("x", 0, "delay", 0.3, "easetype", iTween.EaseType.spring));
			Invoke("FallDown",5);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
