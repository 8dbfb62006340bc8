using UnityEngine;

// The popup that offers a video for coins.
public class WatchVideoPop : MonoBehaviour {

	public static WatchVideoPop Instance;

	void Awake()
	{
		Instance = this;
	}

	public void CloseMe()
	{
		gameObject.SetActive (false);
	}
}
