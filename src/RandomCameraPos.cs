/*
 * Steps a saved counter through 1 to 4 on each load and chooses a side position from it. That
 * choice is then overridden by a fixed start point, and Update eases the camera toward a fixed end
 * point.
 */
using UnityEngine;

public class RandomCameraPos : MonoBehaviour 
{
	bool first;
	bool second;
	bool third;
	bool fourth;
	int ran;

	void Start ()
	{
		// A missing key reads 0, so the first run gives 1; 4 wraps back to 1.
		ran = PlayerPrefs.GetInt ("ran");
		if(PlayerPrefs.GetInt ("ran")==4)
		{
			ran = 1;
			PlayerPrefs.SetInt ("ran", ran);
		}else{
			ran ++;
			PlayerPrefs.SetInt ("ran", ran);
		}

		if (ran ==1 || ran ==3) 
		{
			transform.localPosition = new Vector3 (-0.5f, -0.5f, -3f);
			first = true;
			third = false;
		}else if (ran ==2 || ran ==4) 
		{
			transform.localPosition = new Vector3 (0.5f, -0.5f, -3f);
			third = true;
			first = false;		
		}
		// Replaces the side position set above; only the first/third flags keep that choice.
		transform.localPosition = new Vector3 (0.6f, 0.2f, 1.65f);
	}

	void Update()
	{
		// Each frame it covers a deltaTime share of the remaining gap, about 1/60 at 60 fps, so it
		// nears the target but never exactly reaches it.
		transform.localPosition = Vector3.Lerp (transform.localPosition, new Vector3(0.13f,0.07f,-5f) , Time.deltaTime * 1f);		
		
	}
}
