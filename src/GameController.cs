/*
 * Runs a level's shooting loop. Press and drag move an aim object that the main camera faces, and
 * a release fires a copy of the arrow prefab toward a target point. A frame countdown then readies
 * the next arrow and takes one from the stock. Start finds scene objects by name and must run
 * before Update, which calls directionController, throwArrow and PointArrowDirection each frame
 * while unpaused. Level state, the arrow count and the shot list are static, so target scripts
 * read and change them.
 */
using UnityEngine;
using System.Collections;

using System.Collections.Generic;
using System;

public class GameController : MonoBehaviour
{
	public static bool Paused = false;
	/// <summary>
	/// BowSwitcher sets this to 7000 on each switch, and resetCamera adds 200 per call.
	/// </summary>
	public static int bowStrength = 10000;
	public static int totalArrows = 5;
	/// <summary>
	/// Shots still in play; target scripts remove the arrows that hit them.
	/// </summary>
	public static List<GameObject> Arrows = new List<GameObject>(10);
	/// <summary>
	/// Frames left before throwArrow readies the next arrow; a release sets it to 150.
	/// </summary>
	public static int nextCounter = 150;
	public static bool releasedArrow = false;
	
	
	float timer=0;
	[HideInInspector]
	public bool scroller=false;
	
	public static GameObject arrow;
	public static GameObject shootArrow;
	Vector3 cameraPos = new Vector3 (0, 0, 0);
	public GameObject mainAim;
	GameObject targetObject;

	Animator anim;


	public static GameObject bowArr;
	Animator handAnim;	
	public static int currentLevel;	

	int readyArrowHash;
	UnityEngine.UI.Button pauseButton;
	UnityEngine.UI.Text arrowcount;
	int levelno;
	public static bool LEVELCOMPLETE=false;
	public static bool LEVELFAIL=false;
	public static bool bonuslevel=false;
	public static bool helprun=false;
	Vector3 finalpos;
	Vector3 defaultPos;

	int handdownHash;
	GUITexture helppopup;
	bool nextpop;
	public soundcontroller sc;
	public soundcontrollerBG bgs;
	public static bool mute;

	void Start ()
	{
		if(GirlGameConfigs.mee)
			GirlGameConfigs.mee.showRotationAds(1,AdsPageType.ingame,false);
		obj=this;
		sc =GameObject.Find ("soundclipps").GetComponent<soundcontroller> ();
		bgs=GameObject.Find ("soundbg").GetComponent<soundcontrollerBG>();
		
		bgs.playBGSound ();
		Paused=false;
		LEVELCOMPLETE=false;
		LEVELFAIL=false;
		
		// The short wait lets other Start methods run first, so BowSwitcher.bows is set before it
		// is used.
		StartCoroutine("bowswitcher");

		Input.multiTouchEnabled = false;
		// finalpos, pos and defaultPos each get their own copy of the aim's start position. pos is
		// the centre that RestrictBound clamps around, and defaultPos is where the aim returns
		// after a release.
		finalpos=mainAim.transform.localPosition;
		pos=finalpos;
		defaultPos=finalpos;
		arrow=GameObject.Find("arr");
		targetObject=GameObject.Find("targetPoint");
		cameraPos=Camera.main.transform.position;
		
		bowArr=GameObject.Find("bowarrow1");
		handAnim=bowArr.GetComponent<Animator>();
		
		// Compared with the nameHash of layer 0's current state, to tell whether the draw has
		// reached the shaking (ready) state or the hand-down state.
		readyArrowHash=Animator.StringToHash("Base Layer.bowShaking");
		handdownHash=Animator.StringToHash("Base Layer.handDownAnim");
		
		arrowcount= GameObject.Find("ArrowCount").GetComponent<UnityEngine.UI.Text>();
		arrowcount.text=totalArrows.ToString();
		
		
		
		Camera.main.transform.LookAt(mainAim.transform);
		InvokeRepeating("DisplayTime",1.0f,1.0f);
	}	
		
	/// <summary>
	/// Rebases the aim target and the camera's return position on their current values.
	/// </summary>
	public void resetCamera()
	{
		finalpos=mainAim.transform.localPosition;
		cameraPos=Camera.main.transform.position;
				
		bowStrength+=200;
	}
		
	IEnumerator bowswitcher() 
	{
		yield return new WaitForSeconds(0.01f);
			
		BowSwitcher.bows.switchTo(BowSwitcher.currentBow);
	}
		
		// Update is called once per frame
	void Update()
	{

		if(!Paused)
		{	
			if(Time.timeScale>0)
			{
				directionController();
			throwArrow();
			
			PointArrowDirection();
			}
		}
	}
	
	Vector2 firstPressPos;
	Vector2 secondPressPos;
	Vector2 currentSwipe;
	Vector2 checkPressPos;
	int count=0;
	/// <summary>
	/// While an arrow is ready, it records the pointer once per press and moves LookAts once the
	/// pointer is 5 pixels past that start in the direction of motion. The vertical checks use the
	/// position saved by the last horizontal move.
	/// </summary>
	void ScrollMe()
	{
		if(arrowReady)
		if(Time.timeScale>0)
		{
			if (Input.GetAxis ("Mouse X") > 0.1f || Input.GetAxis ("Mouse X") < -0.1f) 
			{
				firstPressPos = new Vector2 (Input.mousePosition.x, Input.mousePosition.y);
				if (count == 0) 
				{
					checkPressPos = firstPressPos;
					count=1;
				}
				if (firstPressPos.x >= checkPressPos.x + 5 && Input.GetAxis ("Mouse X") > 0.1f) 
				{
					LookAts.position = LookAts.position * 1.2f;
				}
				if (firstPressPos.x <= checkPressPos.x - 5 && Input.GetAxis ("Mouse X") < -0.1f) 
				{
					LookAts.Translate (Vector3.forward * 0.2f);
				}
			}
			
			
			if (Input.GetAxis ("Mouse Y") > 0.1f || Input.GetAxis ("Mouse Y") < -0.1f) 
			{
				if (firstPressPos.y >= checkPressPos.y + 5 && Input.GetAxis ("Mouse Y") > 0.1f) 
				{
					LookAts.Translate (Vector3.up * 0.2f);
				}
				if (firstPressPos.y <= checkPressPos.y - 5 && Input.GetAxis ("Mouse Y") < -0.1f) 
				{
					LookAts.Translate (Vector3.up * -0.3f);
				}
			}
			

			if(Input.GetMouseButtonUp(0))
				count=0;
		}
	}
		
	
	
	
	
	
	void timeScalenew()
	{
		Time.timeScale=1;
	}
	
	public bool isReleasedArrow = false;
	
	Vector3 lastMousePos=Vector3.zero;
	Vector3 diff=Vector3.zero;
	Vector3 temp=Vector3.zero;

	public Transform LookAts;
	public float valSign;
	Vector3 pos;
	
	bool arrowReady=true;
	
	public void directionController()
	{
		
		
		// Pressing during the hand-down animation zeroes the countdown, so throwArrow readies the
		// next arrow later in this same Update.
		if (Input.GetMouseButtonDown(0)) 
		{
			if(handAnim.GetCurrentAnimatorStateInfo(0).nameHash==handdownHash)
			{
			nextCounter=0;
			}
		}
		if(arrowReady&&!levelFail)
		{
	        if (Input.GetMouseButtonDown(0) || Input.GetKeyDown(KeyCode.LeftControl))
			{
				if(!LEVELCOMPLETE&&!LEVELFAIL)
				{
					scroller=true;
					// Resetting here makes the first drag delta start at the press point, not at
					// an old position.
					lastMousePos=Input.mousePosition;
					handAnim.SetBool("handUp", true);
					handAnim.SetBool("wrongShoot", false);
					
					sc.bowpull();
				
					if(nextCounter>0)
						nextCounter=0;
				}
			}
			if (Input.GetMouseButtonUp(0))
			{
				
				scroller=false;
				finalpos=mainAim.transform.localPosition;
				// A shot leaves only if the draw animation has reached bowShaking. An earlier
				// release plays wrongShoot and fires nothing.
				if(handAnim.GetCurrentAnimatorStateInfo(0).nameHash==readyArrowHash)
				{
					
				arrow.SetActive(false);
				
				// The spawned copy sits 0.2 below the held arrow and faces the unit direction from
				// the held arrow to the target point.
				Vector3 direction = targetObject.transform.position - arrow.transform.position;
				direction.Normalize();
				
				arrowdir=direction;
				
				shootArrow= Instantiate(Resources.Load("arr") as GameObject);
				
				shootArrow.transform.position=arrow.transform.position+new Vector3(0,-0.2f,0);
				shootArrow.transform.forward=direction;
				
				// Finds the clone by name, so the camera enabled is on whichever "arr(Clone)" Find
				// returns.
				Invoke("SetCameraOn",0.1f);
				shootArrow.GetComponent<arrowAnim>().StartMove(direction);
				
				Arrows.Add(shootArrow);
				
				
				
				arrowReady=false;
				nextCounter=150;
				releasedArrow=true;
				
				handAnim.SetBool("handUp", false);
				handAnim.SetBool("handDown", true);
				handAnim.SetBool("makeReady", false);

				sc.bowreleasee();
			}
			else
			{
				handAnim.SetBool("wrongShoot", true);
				handAnim.SetBool("handUp", false);
				handAnim.SetBool("handDown", false);
				soundcontroller.bowBool=true;
				
			}
				// Whatever finalpos was set to above, each release sends the aim back toward its
				// start.
				finalpos=defaultPos;
				
		}
			
		
		
		
		
		if(scroller)
		{
			diff=Input.mousePosition-lastMousePos;
			lastMousePos=Input.mousePosition;
			
			
			// For example, a 100-pixel upward drag at deltaTime 0.02 adds 0.6 to y; valSign sets
			// which way a sideways drag moves along z.
			float yval=diff.y*Time.deltaTime*0.3f;
			
			finalpos+=new Vector3(0,yval,diff.x*0.3f*valSign*Time.deltaTime);
					
		}
		
		RestrictBound();
		// Each frame closes a deltaTime fraction of the gap (2% at 0.02), so the aim eases in and
		// never overshoots.
		mainAim.transform.localPosition+=(finalpos-mainAim.transform.localPosition)*Time.deltaTime;
			Camera.main.transform.LookAt(mainAim.transform);
		}
				
	}
	
	public float MaxY;
	public float amountToFill;
	
	/// <summary>
	/// Keeps finalpos within 1 of pos on y and z, and leaves x free. For example, pos.y 2 and
	/// finalpos.y 3.4 give 3.
	/// </summary>
	void RestrictBound()
	{
		float maxOffset=1.0f;
			
		if(finalpos.z>pos.z+maxOffset)
		{
			finalpos.z=pos.z+maxOffset;
		}
		
		if(finalpos.z<pos.z-maxOffset)
		{
			finalpos.z=pos.z-maxOffset;
		}
		
		if(finalpos.y>pos.y+maxOffset)
		{
			finalpos.y=pos.y+maxOffset;
		}
		
		if(finalpos.y<pos.y-maxOffset)
		{
			finalpos.y=pos.y-maxOffset;
		}
	}
	
	void SetCameraOn()
	{
		GameObject.Find("arr(Clone)").transform.GetChild(1).GetComponent<Camera>().enabled=true;
		
	}
	
	void lf() {
		GameObject.Find ("GameManager").SendMessage ("LevelFail");
	}


	
	Vector3 arrowdir;
	public Vector3 mAxval;
	
	public static GameController obj;
	
	/// <summary>
	/// Destroys the oldest listed shot, one per frame, while more than one is listed.
	/// </summary>
	void PointArrowDirection()
	{
		if(Arrows.Count>1)
		{
			GameObject oldest=Arrows[0];
			Arrows.RemoveAt(0);
			DestroyObject(oldest);
			
		}
	}
	public bool levelFail=false;
	
	public void throwArrow() 
	{

		// Every readying spends one arrow: the held arrow returns, the camera goes back to
		// cameraPos, and the stock goes from 5 to 4 after the first shot.
		if(!arrowReady&&totalArrows>0)
		{
		
			nextCounter--;
						if(nextCounter<=0)
						{
					arrow.SetActive (true);
					
					arrowReady = true;
					releasedArrow = false;
			
					Camera.main.transform.position = cameraPos;
					Camera.main.transform.LookAt (mainAim.transform);
					shootArrow=null;
			
					handAnim.SetBool ("makeReady", true);
					handAnim.SetBool ("handDown", false);
			totalArrows--;
		}
		}
		if (totalArrows <= 0) 
		{
			arrowcount.text=totalArrows.ToString();
			// While no arrows are left, this runs every frame; one popup at a time is scheduled
			// until Paused stops Update.
			if (!IsInvoking ("DelayPopup"))
				Invoke ("DelayPopup",2.0f);
		}
	}
	
	/// <summary>
	/// Pauses and offers the buy popup only if the level was not completed during the two-second
	/// wait.
	/// </summary>
	void DelayPopup ()
	{
		if(!LEVELCOMPLETE)
		{
			Paused=true;
			PausePopUp.obj.ShowBuyPop();
		}
	}
	
	
	int mins=0;
	
	/// <summary>
	/// Counts seconds and minutes, with minutes wrapping at 60; after 75 unpaused calls it shows
	/// 01:15. Paused time is not counted.
	/// </summary>
	void DisplayTime()
	{
		if(Paused)
			return;
		
		timer+=1;
		if(timer >= 60)
 		{
		    mins++;
			timer=0;
			if(mins>=60)
				mins=0;
		}
			
		GameManager.obj.timertext.text=System.String.Format("{0:00}:{1:00}", mins, timer);
		GameManager.time_txt=GameManager.obj.timertext.text;
		
		arrowcount.text=totalArrows.ToString();
	}
	

	/// <summary>
	/// Zero listener volume mutes all audio, and Paused stops Update's game logic and the clock.
	/// </summary>
	void showPauseScreen()
	{
		AudioListener.volume=0;
		Paused=true;
		
	}
	
	void hidePauseScreen()
	{
		
	}
}
