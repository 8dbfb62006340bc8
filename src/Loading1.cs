/*
 * Runs the loading scene for the scene named in the static levelName, which callers set before
 * loading "Loading". Each frame it reads that scene's stream progress, and once it reports 1 it
 * starts a coroutine that waits one second and then loads the scene.
 */
using UnityEngine;
using System.Collections;

public class Loading1 : MonoBehaviour
{
    public static string levelName = "";
    public static int getLevelName;
    private Rect wheelPosition;    
    private Vector2 wheelCenter;	
    private GUITexture menuBg;
    float min;
    private float angle = 10.0f;    
    private Vector2 deltaPivot = Vector2.zero;
    
    void Start()
    {
    }

    void Update()
    {
        angle += 100.0f * Time.deltaTime;
        float progress = Application.GetStreamProgressForLevel(levelName);
        if (min <= progress)
        {
            min++;
        }

        if (Application.GetStreamProgressForLevel(levelName) == 1)
        {
            StartCoroutine(wait());
        }
    }

    /// <summary>
    /// The one-second wait is in real scene time, so it is scaled by Time.timeScale.
    /// </summary>
    IEnumerator wait()
    {
        yield return new WaitForSeconds(1);
        Application.LoadLevel(levelName);
    }

}
