/*
 * Handles clicks on named collider objects, routing the exit dialog's yes and no buttons to
 * QuitPage.obj; other names only log or do nothing.
 */
using UnityEngine;

public class onMousePress : MonoBehaviour {

	private GameObject GameObj;

	public static bool OnmouseDown = false; 

	void Start()
	{
		OnmouseDown = false;
	}

	void OnMouseDown()
	{
		GameObj = gameObject;
		OnMousePress (); 
	}
	void OnMousePress()
	{
		switch (GameObj.name) 
		{
		    case "Exit_Yes": 
			Debug.Log ("Exit_Yes...");
				QuitPage.obj.QuitGame ();
			break;

		   	case "Exit_No":
			Debug.Log ("Exit_No...");
				QuitPage.obj.HideQuitPage ();
			break;
		    
			case "LB": 
				break;

			case "Ach":
				break; 

			case "g_signin":
			break;

			case "FShare":
				print("share"); 
			break;
		}
	}


	void Update () 
	{
	}
}
