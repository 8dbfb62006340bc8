using UnityEngine;

/// <summary>
/// Opens the level's door once enough of its targets are down.
/// </summary>
public class ObjectAnimator : MonoBehaviour
{
	public static ObjectAnimator obj;
	public GameObject door;

	void Awake ()
	{
		obj = this;
	}

	public void OpenDoor ()
	{
		// Swings the door a quarter turn about its hinge over one second.
		iTween.RotateTo (door, iTween.Hash ("y", 90, "time", 1f, "easeType", iTween.EaseType.easeOutSine, "islocal", true));
	}
}
