/*
 * Two seconds after start, activates the objects in rollers in array order, one per second, so the
 * first appears at 2 s and the third at 4 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TargetROller : MonoBehaviour {

	public GameObject[] rollers;
	// Use this for initialization
	void Start () {
		Invoke ("starttargets", 2f);
	}

	void starttargets()
	{
		StartCoroutine (StartAnim ());
	}
	IEnumerator StartAnim ()
	{
		for (int i = 0; i < rollers.Length; i++) {
			rollers [i].SetActive (true);
			yield return new WaitForSeconds (1f);
		}
	}
}
