/*
 * Handles clicks on a level-select screen in two ways. Update casts a ray from the main camera on
 * each left-click and reacts to store and more-games objects by name. OnMouseDown fires only for
 * the object carrying this component; it maps that object's name to a level number or a scene.
 * LoadLevel saves the chosen number under the PlayerPrefs key "Level" before loading
 * CharacterSelection, so that scene can read it back. isLocked gates only the OnMouseDown path.
 */
using UnityEngine;

public class LVMouseDetector : MonoBehaviour
{
    /// <summary>
    /// When true, OnMouseDown ignores clicks on this object; the raycast checks in Update never
    /// read it.
    /// </summary>
    public bool isLocked;

    // Use this for initialization
    void Start()
    {
        
    }
 
    /// <summary>
    /// Writes the level before loading so the value is already stored when CharacterSelection
    /// starts, e.g. LoadLevel(7) stores 7 and then switches scene.
    /// </summary>
    void LoadLevel(int levelNo)
    {
        PlayerPrefs.SetInt("Level", levelNo);
        Application.LoadLevel("CharacterSelection");
    }

    void Update()
    {
        // Camera.main returns null when no camera is tagged MainCamera, and the ray line below
        // would then throw.
        Ray ray = new Ray();
        RaycastHit hit = new RaycastHit();
        ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        // GetMouseButtonDown is true only in the frame the button goes down, so a held button does
        // not repeat; the raycast fills hit with the nearest collider.
        if (Input.GetMouseButtonDown(0) && Physics.Raycast(ray, out hit))
        {
           
            
            // This check runs in every enabled instance of this component, whatever object the ray
            // hit. Names must match exactly, including case.
            if (hit.collider.gameObject.name == "moregames" || hit.collider.gameObject.name == "MoregamesBtn")
            {
                Application.OpenURL("market://search?q=pub:daldaLor Entertainment");
            }
            if (hit.collider.gameObject.name == "Unlock-levels")
            {
                // Each store button hands the purchase to JStore's shared instance.
                JStore.instance.BuyLevels();
            }

            if (hit.collider.gameObject.name == "Unlock-bows")
            {
                JStore.instance.BuyBows();
            }
        }
    }



    /// <summary>
    /// Unity calls this when the mouse is pressed over this object's collider. For an object named
    /// "Icon7" it plays the click sound, then calls LoadLevel(7).
    /// </summary>
    private void OnMouseDown()
    {
        if (!isLocked)
        {
            // An object that is inactive in the hierarchy does not react.
            if (gameObject.activeInHierarchy)
            {
                // Any name not listed falls through and nothing happens.
                switch (gameObject.name)
                {
                    case "Icon1":
                        // GameObject.Find searches by name on every click; it throws if no object
                        // is named ButtonclickSound or that object has no AudioSource. The sound
                        // starts just before the scene change.
                        GameObject.Find("ButtonclickSound").GetComponent<AudioSource>().Play();
                        LoadLevel(1);
                        break;
                    case "Icon2":
                        GameObject.Find("ButtonclickSound").GetComponent<AudioSource>().Play();
                        LoadLevel(2);
                        break;
                    case "Icon3":
                        GameObject.Find("ButtonclickSound").GetComponent<AudioSource>().Play();
                        LoadLevel(3);
                        break;
                    case "Icon4":
                        GameObject.Find("ButtonclickSound").GetComponent<AudioSource>().Play();
                        LoadLevel(4);
                        break;
                    case "Icon5":
                        GameObject.Find("ButtonclickSound").GetComponent<AudioSource>().Play();
                        LoadLevel(5);
                        break;
                    case "Icon6":
                        GameObject.Find("ButtonclickSound").GetComponent<AudioSource>().Play();
                        LoadLevel(6);
                        break;
                    case "Icon7":
                        GameObject.Find("ButtonclickSound").GetComponent<AudioSource>().Play();
                        LoadLevel(7);
                        break;
                    case "Icon8":
                        GameObject.Find("ButtonclickSound").GetComponent<AudioSource>().Play();
                        LoadLevel(8);
                        break;
                    case "Icon9":
                        GameObject.Find("ButtonclickSound").GetComponent<AudioSource>().Play();
                        LoadLevel(9);
                        break;
                    case "Icon10":
                        GameObject.Find("ButtonclickSound").GetComponent<AudioSource>().Play();
                        LoadLevel(10);
                        break;
                    case "Icon11":
                        GameObject.Find("ButtonclickSound").GetComponent<AudioSource>().Play();
                        LoadLevel(11);
                        break;
                    case "Icon12":
                        GameObject.Find("ButtonclickSound").GetComponent<AudioSource>().Play();
                        LoadLevel(12);
                        break;
                    case "Icon13":
                        GameObject.Find("ButtonclickSound").GetComponent<AudioSource>().Play();
                        LoadLevel(13);
                        break;
                    case "Icon14":
                        GameObject.Find("ButtonclickSound").GetComponent<AudioSource>().Play();
                        LoadLevel(14);
                        break;
                    case "Icon15":
                        GameObject.Find("ButtonclickSound").GetComponent<AudioSource>().Play();
                        LoadLevel(15);
                        break;
                    case "Icon16":
                        GameObject.Find("ButtonclickSound").GetComponent<AudioSource>().Play();
                        LoadLevel(16);
                        break;
                    case "Icon17":
                        GameObject.Find("ButtonclickSound").GetComponent<AudioSource>().Play();
                        LoadLevel(17);
                        break;
                    case "Icon18":
                        GameObject.Find("ButtonclickSound").GetComponent<AudioSource>().Play();
                        LoadLevel(18);
                        break;
                    case "Icon19":
                        GameObject.Find("ButtonclickSound").GetComponent<AudioSource>().Play();
                        LoadLevel(19);
                        break;
                    case "Icon20":
                        GameObject.Find("ButtonclickSound").GetComponent<AudioSource>().Play();
                        LoadLevel(20);
                        break;
                    // The navigation buttons change scene without touching the stored "Level"
                    // value.
                    case "home":
                        GameObject.Find("ButtonclickSound").GetComponent<AudioSource>().Play();                        
                        Application.LoadLevel("MenuPage");
                        break;
                    case "backbtn":
                        GameObject.Find("ButtonclickSound").GetComponent<AudioSource>().Play();
                        Application.LoadLevel("WorldSelection");
                        break;

                }


            }
        }
    }
}
