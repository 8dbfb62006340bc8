/*
 * Drives a level-select screen for timer mode. It reads the saved count of unlocked levels from
 * PlayerPrefs, shows that many of twenty level buttons and hides the lock overlays for those
 * levels, while the remaining locks stay visible. Awake runs first and may show a native alert
 * based on a counter kept in MenuPage. Start then publishes btn11 statically and applies the
 * unlock state through checkbtns, which relies on its bulk helpers running before each case's
 * per-level changes. Scroll handles drag-with-momentum scrolling of the levelSelection panel, plus
 * a down button that tweens the panel between y 0 and 12.5.
 */
using UnityEngine;
using UnityEngine.UI;

public class TMLVScript : MonoBehaviour
{
	/// <summary>
	/// Panel that holds the level buttons; Scroll moves it vertically and keeps its world y at 0 or
	/// above.
	/// </summary>
	public GameObject levelSelection;

	/// <summary>
	/// Screen-space element that toggles the panel between its two end positions; its texture is
	/// swapped between upnew and downnew to match the direction.
	/// </summary>
	public GUITexture down;

	/// <summary>
	/// Buttons for levels 1 to 20 by number; checkbtns decides which are active from the saved
	/// unlock count.
	/// </summary>
	public GameObject btn1;
	public GameObject btn2;
	public GameObject btn3;
	public GameObject btn4;
	public GameObject btn5;
	public GameObject btn6;
	public GameObject btn7;
	public GameObject btn8;
	public GameObject btn9;
	public GameObject btn10;
	public GameObject btn11;
	public GameObject btn12;
	public GameObject btn13;
	public GameObject btn14;
	public GameObject btn15;
	public GameObject btn16;
	public GameObject btn17;
	public GameObject btn18;
	public GameObject btn19;
	public GameObject btn20;

	/// <summary>
	/// Lock overlays for levels 2 to 20. Level 1 has none, so it is never shown as locked here.
	/// </summary>
	public GameObject lock2;
	public GameObject lock3;
	public GameObject lock4;
	public GameObject lock5;
	public GameObject lock6;
	public GameObject lock7;
	public GameObject lock8;
	public GameObject lock9;
	public GameObject lock10;
	public GameObject lock11;
	public GameObject lock12;
	public GameObject lock13;
	public GameObject lock14;
	public GameObject lock15;
	public GameObject lock16;
	public GameObject lock17;
	public GameObject lock18;
	public GameObject lock19;
	public GameObject lock20;

	float buildTexPageWidth = 1280;
	float buildTexPageHeight = 800;

	/// <summary>
	/// Vertical pointer movement in pixels since the previous frame while the button is held; it
	/// keeps its last value after release.
	/// </summary>
	float ydiff;
	/// <summary>
	/// Pointer y from the previous frame, so each ydiff is a per-frame delta rather than the
	/// distance from the press point.
	/// </summary>
	float inity;
	bool onpress = false;
	public static string clicked_on= string.Empty; 

	/// <summary>
	/// Set in Scroll when the last recorded ydiff exceeds half a pixel in either direction.
	/// </summary>
	bool isMoving;
	/// <summary>
	/// World units the panel moves this frame; after release it decays, which gives a coasting
	/// scroll.
	/// </summary>
	float offset;

	/// <summary>
	/// Static copy of btn11, set in Start, so other code can reach that button without its own
	/// scene reference; it is null until Start has run.
	/// </summary>
	public static GameObject btn_11;
	/// <summary>
	/// Stops the down button from retriggering until ClickedTrue clears it 0.5 s after a toggle.
	/// </summary>
	bool isClicked = false;

    /// <summary>
    /// Textures put on the down element after it sends the panel up (upnew) or back down (downnew).
    /// </summary>
    public Texture2D upnew;
    public Texture2D downnew;

	void Awake () {
		// Once the shared MenuPage.levelshowed counter has reached 3 or more, it is reset to 0 and
		// one level alert is shown; a value of 4 also triggers the alert and also ends at 0.
		if (MenuPage.levelshowed >= 3) {
			MenuPage.levelshowed = 0;
			NativeAlertExample.ShowAlertLevel ();
		}

		// At 20 or more unlocked levels, Unlock-levels is hidden and the counter is zeroed again.
		// This runs after the alert check, so an alert can still appear on the same load.
		// GameObject.Find returns only active objects, so Unlock-levels must be active in the
		// scene at this point.
		if (PlayerPrefs.GetInt (gameEnum.TMLvlUnlocked) >=20) {
			GameObject.Find ("Unlock-levels").gameObject.SetActive (false);
 			MenuPage.levelshowed = 0;
		}
	}

	// Use this for initialization
	void Start ()
	{
		// Assigned before checkbtns runs, so btn_11 refers to the button whether or not checkbtns
		// then hides it.
		btn_11 = btn11;
		// Time.timeScale is global and survives scene loads, so a pause left over from another
		// scene is undone here.
		Time.timeScale = 1f;
		checkbtns ();
	}

	void Update ()
	{	
	}

	void checkbtns()
	{
		// Both lines log the stored count before the switch. Case 0 changes the pref afterwards,
		// so the log can read 0 while the stored value ends as 1.
		Debug.Log ("----- timer mode check btns:::"+PlayerPrefs.GetInt (gameEnum.TMLvlUnlocked));

		 print(PlayerPrefs.GetInt (gameEnum.TMLvlUnlocked) + "=====");

		// For a count N from 1 to 20, buttons 1 to N end active and locks 2 to N end inactive;
		// below 20, buttons N+1 to 20 end inactive with their locks active. With 5, for example,
		// btn1 to btn5 show and lock6 to lock20 cover the rest. A value below 0 or above 20
		// matches no case, so every button and lock keeps its scene state.
		switch (PlayerPrefs.GetInt (gameEnum.TMLvlUnlocked)) {
		// On the first visit the count is stored as 1 and only btn1 is shown. LocksEnables is not
		// called here, so the locks keep the state the scene gave them. SetInt changes the value
		// in memory; Unity writes PlayerPrefs to disk on PlayerPrefs.Save or a normal quit.
		case 0:
			// Only The #1(First) button will be in Unlocked mode.....
			PlayerPrefs.SetInt (gameEnum.TMLvlUnlocked, 1);

			ButtonsDisable ();
			btn1.gameObject.SetActive(true);
			break;
		case 1:
			// Cases 1 to 8 start from a blank state, with every button hidden and every lock
			// shown, and then switch the unlocked levels on. Calling the bulk helpers after the
			// per-level lines would undo those lines.
			ButtonsDisable ();
			LocksEnables();
			btn1.gameObject.SetActive(true);
			break;
		case 2:
			ButtonsDisable();
			LocksEnables();
			lock2.gameObject.SetActive (false);
			btn1.gameObject.SetActive(true);
			btn2.gameObject.SetActive(true);
			break;
		case 3:
			ButtonsDisable();
			LocksEnables();
			lock2.gameObject.SetActive (false);
			lock3.gameObject.SetActive (false);
			btn1.gameObject.SetActive(true);
			btn2.gameObject.SetActive(true);
			btn3.gameObject.SetActive(true);
			break;
		case 4:
			ButtonsDisable();
			LocksEnables();
			lock2.gameObject.SetActive (false);
			lock3.gameObject.SetActive (false);
			lock4.gameObject.SetActive (false);
			btn1.gameObject.SetActive(true);
			btn2.gameObject.SetActive(true);
			btn3.gameObject.SetActive(true);
			btn4.gameObject.SetActive(true);
			break;
		case 5:
			ButtonsDisable();
			LocksEnables();
			lock2.gameObject.SetActive (false);
			lock3.gameObject.SetActive (false);
			lock4.gameObject.SetActive (false);
			lock5.gameObject.SetActive (false);
			btn1.gameObject.SetActive(true);
			btn2.gameObject.SetActive(true);
			btn3.gameObject.SetActive(true);
			btn4.gameObject.SetActive(true);
			btn5.gameObject.SetActive(true);
			break;
		case 6:
			ButtonsDisable();
			LocksEnables();
			lock2.gameObject.SetActive (false);
			lock3.gameObject.SetActive (false);
			lock4.gameObject.SetActive (false);
			lock5.gameObject.SetActive (false);
			lock6.gameObject.SetActive (false);
			btn1.gameObject.SetActive(true);
			btn2.gameObject.SetActive(true);
			btn3.gameObject.SetActive(true);
			btn4.gameObject.SetActive(true);
			btn5.gameObject.SetActive(true);
			btn6.gameObject.SetActive(true);
			break;
		case 7:
			ButtonsDisable();
			LocksEnables();
			lock2.gameObject.SetActive (false);
			lock3.gameObject.SetActive (false);
			lock4.gameObject.SetActive (false);
			lock5.gameObject.SetActive (false);
			lock6.gameObject.SetActive (false);
			lock7.gameObject.SetActive (false);
			btn1.gameObject.SetActive(true);
			btn2.gameObject.SetActive(true);
			btn3.gameObject.SetActive(true);
			btn4.gameObject.SetActive(true);
			btn5.gameObject.SetActive(true);
			btn6.gameObject.SetActive(true);
			btn7.gameObject.SetActive(true);
			break;
		case 8:
			ButtonsDisable();
			LocksEnables();
			lock2.gameObject.SetActive (false);
			lock3.gameObject.SetActive (false);
			lock4.gameObject.SetActive (false);
			lock5.gameObject.SetActive (false);
			lock6.gameObject.SetActive (false);
			lock7.gameObject.SetActive (false);
			lock8.gameObject.SetActive (false);
			btn1.gameObject.SetActive(true);
			btn2.gameObject.SetActive(true);
			btn3.gameObject.SetActive(true);
			btn4.gameObject.SetActive(true);
			btn5.gameObject.SetActive(true);
			btn6.gameObject.SetActive(true);
			btn7.gameObject.SetActive(true);
			btn8.gameObject.SetActive(true);
			break;
		case 9:
			// From 9 on, the approach flips: all buttons are turned on first and buttons N+1 to 20
			// are turned off, which needs fewer lines for the same result.
			ButtonsEnables();
			LocksEnables();
			lock2.gameObject.SetActive (false);
			lock3.gameObject.SetActive (false);
			lock4.gameObject.SetActive (false);
			lock5.gameObject.SetActive (false);
			lock6.gameObject.SetActive (false);
			lock7.gameObject.SetActive (false);
			lock8.gameObject.SetActive (false);
			lock9.gameObject.SetActive (false);
			btn10.gameObject.SetActive(false);
			btn11.gameObject.SetActive(false);
			btn12.gameObject.SetActive(false);
			btn13.gameObject.SetActive(false);
			btn14.gameObject.SetActive(false);
			btn15.gameObject.SetActive(false);
			btn16.gameObject.SetActive(false);
			btn17.gameObject.SetActive(false);
			btn18.gameObject.SetActive(false);
			btn19.gameObject.SetActive(false);
			btn20.gameObject.SetActive(false);
			break;
		case 10:
			ButtonsEnables();
			LocksEnables();
			lock2.gameObject.SetActive (false);
			lock3.gameObject.SetActive (false);
			lock4.gameObject.SetActive (false);
			lock5.gameObject.SetActive (false);
			lock6.gameObject.SetActive (false);
			lock7.gameObject.SetActive (false);
			lock8.gameObject.SetActive (false);
			lock9.gameObject.SetActive (false);
			lock10.gameObject.SetActive (false);
			btn11.gameObject.SetActive(false);
			btn12.gameObject.SetActive(false);
			btn13.gameObject.SetActive(false);
			btn14.gameObject.SetActive(false);
			btn15.gameObject.SetActive(false);
			btn16.gameObject.SetActive(false);
			btn17.gameObject.SetActive(false);
			btn18.gameObject.SetActive(false);
			btn19.gameObject.SetActive(false);
			btn20.gameObject.SetActive(false);
			break;
		case 11:
			ButtonsEnables();
			LocksEnables();
			lock2.gameObject.SetActive (false);
			lock3.gameObject.SetActive (false);
			lock4.gameObject.SetActive (false);
			lock5.gameObject.SetActive (false);
			lock6.gameObject.SetActive (false);
			lock7.gameObject.SetActive (false);
			lock8.gameObject.SetActive (false);
			lock9.gameObject.SetActive (false);
			lock10.gameObject.SetActive (false);
			lock11.gameObject.SetActive (false);
			btn12.gameObject.SetActive(false);
			btn13.gameObject.SetActive(false);
			btn14.gameObject.SetActive(false);
			btn15.gameObject.SetActive(false);
			btn16.gameObject.SetActive(false);
			btn17.gameObject.SetActive(false);
			btn18.gameObject.SetActive(false);
			btn19.gameObject.SetActive(false);
			btn20.gameObject.SetActive(false);
			break;
		case 12:
			ButtonsEnables();
			LocksEnables();
			lock2.gameObject.SetActive (false);
			lock3.gameObject.SetActive (false);
			lock4.gameObject.SetActive (false);
			lock5.gameObject.SetActive (false);
			lock6.gameObject.SetActive (false);
			lock7.gameObject.SetActive (false);
			lock8.gameObject.SetActive (false);
			lock9.gameObject.SetActive (false);
			lock10.gameObject.SetActive (false);
			lock11.gameObject.SetActive (false);
			lock12.gameObject.SetActive (false);
			btn13.gameObject.SetActive(false);
			btn14.gameObject.SetActive(false);
			btn15.gameObject.SetActive(false);
			btn16.gameObject.SetActive(false);
			btn17.gameObject.SetActive(false);
			btn18.gameObject.SetActive(false);
			btn19.gameObject.SetActive(false);
			btn20.gameObject.SetActive(false);
			break;
		case 13:
			ButtonsEnables();
			LocksEnables();
			lock2.gameObject.SetActive (false);
			lock3.gameObject.SetActive (false);
			lock4.gameObject.SetActive (false);
			lock5.gameObject.SetActive (false);
			lock6.gameObject.SetActive (false);
			lock7.gameObject.SetActive (false);
			lock8.gameObject.SetActive (false);
			lock9.gameObject.SetActive (false);
			lock10.gameObject.SetActive (false);
			lock11.gameObject.SetActive (false);
			lock12.gameObject.SetActive (false);
			lock13.gameObject.SetActive (false);
			btn14.gameObject.SetActive(false);
			btn15.gameObject.SetActive(false);
			btn16.gameObject.SetActive(false);
			btn17.gameObject.SetActive(false);
			btn18.gameObject.SetActive(false);
			btn19.gameObject.SetActive(false);
			btn20.gameObject.SetActive(false);
			break;
		case 14:
			ButtonsEnables();
			LocksEnables();
			lock2.gameObject.SetActive (false);
			lock3.gameObject.SetActive (false);
			lock4.gameObject.SetActive (false);
			lock5.gameObject.SetActive (false);
			lock6.gameObject.SetActive (false);
			lock7.gameObject.SetActive (false);
			lock8.gameObject.SetActive (false);
			lock9.gameObject.SetActive (false);
			lock10.gameObject.SetActive (false);
			lock11.gameObject.SetActive (false);
			lock12.gameObject.SetActive (false);
			lock13.gameObject.SetActive (false);
			lock14.gameObject.SetActive (false);
			btn15.gameObject.SetActive(false);
			btn16.gameObject.SetActive(false);
			btn17.gameObject.SetActive(false);
			btn18.gameObject.SetActive(false);
			btn19.gameObject.SetActive(false);
			btn20.gameObject.SetActive(false);
			break;
		case 15:
			ButtonsEnables();
			LocksEnables();
			lock2.gameObject.SetActive (false);
			lock3.gameObject.SetActive (false);
			lock4.gameObject.SetActive (false);
			lock5.gameObject.SetActive (false);
			lock6.gameObject.SetActive (false);
			lock7.gameObject.SetActive (false);
			lock8.gameObject.SetActive (false);
			lock9.gameObject.SetActive (false);
			lock10.gameObject.SetActive (false);
			lock11.gameObject.SetActive (false);
			lock12.gameObject.SetActive (false);
			lock13.gameObject.SetActive (false);
			lock14.gameObject.SetActive (false);
			lock15.gameObject.SetActive (false);
			btn16.gameObject.SetActive(false);
			btn17.gameObject.SetActive(false);
			btn18.gameObject.SetActive(false);
			btn19.gameObject.SetActive(false);
			btn20.gameObject.SetActive(false);
			break;
		case 16:
			ButtonsEnables ();
			LocksEnables ();
			lock2.gameObject.SetActive (false);
			lock3.gameObject.SetActive (false);
			lock4.gameObject.SetActive (false);
			lock5.gameObject.SetActive (false);
			lock6.gameObject.SetActive (false);
			lock7.gameObject.SetActive (false);
			lock8.gameObject.SetActive (false);
			lock9.gameObject.SetActive (false);
			lock10.gameObject.SetActive (false);
			lock11.gameObject.SetActive (false);
			lock12.gameObject.SetActive (false);
			lock13.gameObject.SetActive (false);
			lock14.gameObject.SetActive (false);
			lock15.gameObject.SetActive (false);
			lock16.gameObject.SetActive (false);
			btn17.gameObject.SetActive(false);
			btn18.gameObject.SetActive(false);
			btn19.gameObject.SetActive(false);
			btn20.gameObject.SetActive(false);
			break;
		case 17:
			ButtonsEnables ();
			LocksEnables ();
			lock2.gameObject.SetActive (false);
			lock3.gameObject.SetActive (false);
			lock4.gameObject.SetActive (false);
			lock5.gameObject.SetActive (false);
			lock6.gameObject.SetActive (false);
			lock7.gameObject.SetActive (false);
			lock8.gameObject.SetActive (false);
			lock9.gameObject.SetActive (false);
			lock10.gameObject.SetActive (false);
			lock11.gameObject.SetActive (false);
			lock12.gameObject.SetActive (false);
			lock13.gameObject.SetActive (false);
			lock14.gameObject.SetActive (false);
			lock15.gameObject.SetActive (false);
			lock16.gameObject.SetActive (false);
			lock17.gameObject.SetActive (false);
			btn18.gameObject.SetActive(false);
			btn19.gameObject.SetActive(false);
			btn20.gameObject.SetActive(false);
			break;
		case 18:
			ButtonsEnables ();
			LocksEnables ();
			lock2.gameObject.SetActive (false);
			lock3.gameObject.SetActive (false);
			lock4.gameObject.SetActive (false);
			lock5.gameObject.SetActive (false);
			lock6.gameObject.SetActive (false);
			lock7.gameObject.SetActive (false);
			lock8.gameObject.SetActive (false);
			lock9.gameObject.SetActive (false);
			lock10.gameObject.SetActive (false);
			lock11.gameObject.SetActive (false);
			lock12.gameObject.SetActive (false);
			lock13.gameObject.SetActive (false);
			lock14.gameObject.SetActive (false);
			lock15.gameObject.SetActive (false);
			lock16.gameObject.SetActive (false);
			lock17.gameObject.SetActive (false);
			lock18.gameObject.SetActive (false);
			btn19.gameObject.SetActive(false);
			btn20.gameObject.SetActive(false);
			break;
		case 19:
			ButtonsEnables ();
			LocksEnables ();
			lock2.gameObject.SetActive (false);
			lock3.gameObject.SetActive (false);
			lock4.gameObject.SetActive (false);
			lock5.gameObject.SetActive (false);
			lock6.gameObject.SetActive (false);
			lock7.gameObject.SetActive (false);
			lock8.gameObject.SetActive (false);
			lock9.gameObject.SetActive (false);
			lock10.gameObject.SetActive (false);
			lock11.gameObject.SetActive (false);
			lock12.gameObject.SetActive (false);
			lock13.gameObject.SetActive (false);
			lock14.gameObject.SetActive (false);
			lock15.gameObject.SetActive (false);
			lock16.gameObject.SetActive (false);
			lock17.gameObject.SetActive (false);
			lock18.gameObject.SetActive (false);
			lock19.gameObject.SetActive (false);
			btn20.gameObject.SetActive(false);
			break;
		case 20:
			// With all 20 levels unlocked every lock ends hidden, so LocksEnables is skipped;
			// calling it first would not change the result.
			ButtonsEnables ();
			lock2.gameObject.SetActive (false);
			lock3.gameObject.SetActive (false);
			lock4.gameObject.SetActive (false);
			lock5.gameObject.SetActive (false);
			lock6.gameObject.SetActive (false);
			lock7.gameObject.SetActive (false);
			lock8.gameObject.SetActive (false);
			lock9.gameObject.SetActive (false);
			lock10.gameObject.SetActive (false);
			lock11.gameObject.SetActive (false);
			lock12.gameObject.SetActive (false);
			lock13.gameObject.SetActive (false);
			lock14.gameObject.SetActive (false);
			lock15.gameObject.SetActive (false);
			lock16.gameObject.SetActive (false);
			lock17.gameObject.SetActive (false);
			lock18.gameObject.SetActive (false);
			lock19.gameObject.SetActive (false);
			lock20.gameObject.SetActive(false);
			break;

		}
	}

	/// <summary>
	/// Base state for counts 9 to 20, before the locked buttons are hidden again.
	/// </summary>
	void ButtonsEnables()
	{
		btn1.gameObject.SetActive(true);
		btn2.gameObject.SetActive(true);
		btn3.gameObject.SetActive(true);
		btn4.gameObject.SetActive(true);
		btn5.gameObject.SetActive(true);
		btn6.gameObject.SetActive(true);
		btn7.gameObject.SetActive(true);
		btn8.gameObject.SetActive(true);
		btn9.gameObject.SetActive(true);
		btn10.gameObject.SetActive(true);
		btn11.gameObject.SetActive(true);
		btn12.gameObject.SetActive(true);
		btn13.gameObject.SetActive(true);
		btn14.gameObject.SetActive(true);
		btn15.gameObject.SetActive(true);
		btn16.gameObject.SetActive(true);
		btn17.gameObject.SetActive(true);
		btn18.gameObject.SetActive(true);
		btn19.gameObject.SetActive(true);
		btn20.gameObject.SetActive(true);
	}

	/// <summary>
	/// Base state for counts 0 to 8, before the unlocked buttons are shown.
	/// </summary>
	void ButtonsDisable()
	{
		btn1.gameObject.SetActive(false);
		btn2.gameObject.SetActive(false);
		btn3.gameObject.SetActive(false);
		btn4.gameObject.SetActive(false);
		btn5.gameObject.SetActive(false);
		btn6.gameObject.SetActive(false);
		btn7.gameObject.SetActive(false);
		btn8.gameObject.SetActive(false);
		btn9.gameObject.SetActive(false);
		btn10.gameObject.SetActive(false);
		btn11.gameObject.SetActive(false);
		btn12.gameObject.SetActive(false);
		btn13.gameObject.SetActive(false);
		btn14.gameObject.SetActive(false);
		btn15.gameObject.SetActive(false);
		btn16.gameObject.SetActive(false);
		btn17.gameObject.SetActive(false);
		btn18.gameObject.SetActive(false);
		btn19.gameObject.SetActive(false);
		btn20.gameObject.SetActive(false);
	}

	/// <summary>
	/// Shows the nineteen lock overlays for levels 2 to 20; cases 1 to 19 then hide the unlocked
	/// ones.
	/// </summary>
	void LocksEnables()
	{
		lock2.gameObject.SetActive(true);
		lock3.gameObject.SetActive(true);
		lock4.gameObject.SetActive(true);
		lock5.gameObject.SetActive(true);
		lock6.gameObject.SetActive(true);
		lock7.gameObject.SetActive(true);
		lock8.gameObject.SetActive(true);
		lock9.gameObject.SetActive(true);
		lock10.gameObject.SetActive(true);
		lock11.gameObject.SetActive(true);
		lock12.gameObject.SetActive(true);
		lock13.gameObject.SetActive(true);
		lock14.gameObject.SetActive(true);
		lock15.gameObject.SetActive(true);
		lock16.gameObject.SetActive(true);
		lock17.gameObject.SetActive(true);
		lock18.gameObject.SetActive(true);
		lock19.gameObject.SetActive(true);
		lock20.gameObject.SetActive(true);
	}

	/// <summary>
	/// Reads this frame's press and release events, so it has to be called once per frame to work.
	/// Dragging moves the panel with the pointer, and releasing lets it coast.
	/// </summary>
	void Scroll ()
	{
		if (Input.GetMouseButtonDown (0)) {
			onpress = true;
			// Because inity is set to the pointer y on the press frame, the first held frame
			// measures zero movement.
			inity = Input.mousePosition.y;
		} 
		if (Input.GetMouseButtonUp (0)) {
			onpress = false;
		}
		// Uses the ydiff left by the previous frame, because the update comes below. isMoving
		// therefore lags one frame and, after release, keeps its last value.
		if(ydiff < -0.5f || ydiff>0.5f)
		{
			isMoving = true;
		}
		else
		{
			isMoving = false;
		}
		if (onpress) {
			ydiff = Input.mousePosition.y - inity;
			inity = Input.mousePosition.y;
			// The offset is 2% of the pixel delta, so a 50-pixel drag in one frame moves the panel
			// 1 world unit.
			offset = ydiff* 0.02f;
		} else {
			// After release the speed decays by 5% per frame: 1.0, 0.95, 0.9025, and below 0.1
			// after about 45 frames. It never reaches exactly 0.
			offset = offset* 0.95f;
		}

		// Transform.Translate without a Space argument moves along the panel's local axes.
		levelSelection.transform.Translate (0, offset, 0);

		if (levelSelection.transform.position.y < 0) {
			// Only the lower bound is enforced: a world y below 0 is set back to 0, keeping x and
			// z.
			levelSelection.transform.position = new Vector3 (levelSelection.transform.position.x, 0, levelSelection.transform.position.z);
		}
		if (levelSelection.transform.position.y <= 0.5f) {
		}
		if (levelSelection.transform.position.y >= 12f) {
		}
		if (levelSelection.transform.position.y > 12.5f) {
		}

		// GetScreenRect and mousePosition are both in screen pixels, so this tests for a click on
		// the down element. Going up needs y below 12.5; the tween takes 1 s and the texture flips
		// to upnew.
		if (down.GetScreenRect ().Contains (Input.mousePosition) && Input.GetMouseButtonDown (0)) {
			if (levelSelection.transform.position.y < 12.5f && isClicked == false) {
				iTween.MoveTo (levelSelection, iTween.Hash ("y", 12.5f, "time", 1f));
				down.transform.GetComponent<GUITexture> ().texture=upnew;
				isClicked = true;
				// Invoke finds ClickedTrue by name, so renaming that method silently stops the
				// re-arm. The 0.5 s wait is shorter than the 1 s tween, so a click during the
				// climb passes this branch again and restarts the tween to 12.5.
				Invoke ("ClickedTrue",0.5f);
			}
		}
		// Same click test. The isClicked flag set by the branch above keeps both branches from
		// firing in one frame. Going down needs y to equal 12.5 exactly, so a panel dragged even
		// slightly off that value sends the click to the upward branch instead.
		if (down.GetScreenRect ().Contains (Input.mousePosition) && Input.GetMouseButtonDown (0)) {
			if (levelSelection.transform.position.y == 12.5f && isClicked == false) {
				iTween.MoveTo (levelSelection, iTween.Hash ("y", 0f, "time", 1f));
				down.transform.GetComponent<GUITexture> ().texture=downnew;
				isClicked = true;
				Invoke ("ClickedTrue",0.5f);
			}
		}
	}

	/// <summary>
	/// Re-arms the down button by clearing isClicked; Scroll reaches it through Invoke.
	/// </summary>
	void ClickedTrue(){
		isClicked = false;
	}
}
