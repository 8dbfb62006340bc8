/*
 * Maps clicks on level buttons named "Lvl1" to "Lvl20" to a level number, and "HomeBtn" to the
 * menu. This follows the same path as LVMouseDetector's OnMouseDown, but plays no click sound and
 * has no raycast handling.
 */
using UnityEngine;


public class LVMouseDetector2 : MonoBehaviour {
    /// <summary>
    /// When true, clicks on this object are ignored.
    /// </summary>
    public bool isLocked;
    // Use this for initialization
    void Start () {
	
	}
 
    /// <summary>
    /// Stores the number under PlayerPrefs "Level" first, so CharacterSelection finds it when it
    /// loads.
    /// </summary>
    void LoadLevel(int levelNo)
    {
        PlayerPrefs.SetInt("Level", levelNo);
        Application.LoadLevel("CharacterSelection");

   }
    
    /// <summary>
    /// Unity calls this for the collider under the mouse, so only the object that was clicked acts.
    /// </summary>
    private void OnMouseDown()
    {
        if (!isLocked)
        {
            if (gameObject.activeInHierarchy)
            {
                switch (gameObject.name)
                {
                    // For example, "Lvl3" calls LoadLevel(3), storing 3 and loading
                    // CharacterSelection. Names not listed do nothing.
                    case "Lvl1":
                        LoadLevel(1);
                        break;
                    case "Lvl2":
                        LoadLevel(2);
                        break;
                    case "Lvl3":
                        LoadLevel(3);
                        break;
                    case "Lvl4":
                        LoadLevel(4);
                        break;
                    case "Lvl5":
                        LoadLevel(5);
                        break;
                    case "Lvl6":
                        LoadLevel(6);
                        break;
                    case "Lvl7":
                        LoadLevel(7);
                        break;
                    case "Lvl8":
                        LoadLevel(8);
                        break;
                    case "Lvl9":
                        LoadLevel(9);
                        break;
                    case "Lvl10":
                        LoadLevel(10);
                        break;
                    case "Lvl11":
                        LoadLevel(11);
                        break;
                    case "Lvl12":
                        LoadLevel(12);
                        break;
                    case "Lvl13":
                        LoadLevel(13);
                        break;
                    case "Lvl14":
                        LoadLevel(14);
                        break;
                    case "Lvl15":
                        LoadLevel(15);
                        break;
                    case "Lvl16":
                        LoadLevel(16);
                        break;
                    case "Lvl17":
                        LoadLevel(17);
                        break;
                    case "Lvl18":
                        LoadLevel(18);
                        break;
                    case "Lvl19":
                        LoadLevel(19);
                        break;
                    case "Lvl20":
                        LoadLevel(20);
                        break;
                    // Goes to MenuPage and leaves the stored level unchanged.
                    case "HomeBtn":                        
                        Application.LoadLevel("MenuPage");
                        break;
                }
            }
        }
    }
}
