/*
 * Shows one fact image per scene start, cycling through ten entries with a static counter kept
 * across scene loads, and loads LevelComplete one second after close is pressed.
 */
using UnityEngine;
using UnityEngine.UI;

public class FactController : MonoBehaviour
{
	#region Public and Private vars
    public Sprite[] factimages;
    public Image image;
    public GameObject closebtn;
    static int factno=1;
	#endregion
	#region Fact Show
    void ShowFact(int no)
    {
        // no is 1-based, so factno 1 shows factimages[0]; the array needs at least ten sprites
        // because factno reaches 10.
        image.sprite = factimages[no -1];
    }
    void SetAlphaForClose(float alp)
    {
       Color c = closebtn.GetComponent<Image>().color;
        c.a = alp;
        closebtn.GetComponent<Image>().color = c;
        print("alp" + alp);
        
    }
	#endregion 
	// Use this for initialization
	void Start () {
        ShowFact(factno);
        factno++;
        // After fact 10 is shown the counter becomes 11 and wraps back to 1.
        if (factno > 10)
        {
            factno = 1;
        }
	
	}
	#region Button Rools
	public void OnShareFBClick()
	{
		print("Share Fact..");
	}
	public void OnCloseFactClick()
	{
		print("Closing Facts..");
		Invoke("ShowCompleteLevel",1f);

	}
	void ShowCompleteLevel()
	{
		Application.LoadLevel("LevelComplete");
	}
	#endregion 
}
