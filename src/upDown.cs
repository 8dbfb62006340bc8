/*
 * Toggles the static downTrue flag when a press lands inside the "downnew" GUI texture. Each
 * frame, this object shows upnew while the flag is set and downnew otherwise.
 */
using UnityEngine;

public class upDown : MonoBehaviour {
	
	/// <summary>
	/// Static, so every upDown instance shares and toggles the same flag.
	/// </summary>
	public static bool downTrue;
	GUITexture down;
	public Texture2D upnew;
	public Texture2D downnew;
	void Start () {
		down=GameObject.Find("downnew").GetComponent<GUITexture>();
	
	}
	
	void contr()
	{
		if (down.GetScreenRect().Contains(Input.mousePosition)&&Input.GetMouseButtonDown(0))
		{
			if(!downTrue)
			{
				downTrue=true;
				
			}
			else 
			{
				downTrue=false;
			}
		}
	}
	// Update is called once per frame
	void Update () {
		contr();
		if(downTrue)
		{
			transform.GetComponent<GUITexture>().texture=upnew;
		}
		else
		{
			transform.GetComponent<GUITexture>().texture=downnew;
		}
	
	}
}
