/*
 * Resizes a named GUITexture so its pixel inset scales with screen width against a 1280-wide
 * reference. FindAndFit reads the current inset size and runs four helpers in a fixed order, each
 * writing a static field that the next one reads, then sets the inset from the results.
 */
using UnityEngine;

public class GUIUtils : MonoBehaviour {

    private static float zval, xval, xdashval, ydashval;
    public static float buttonwidth, buttonheight, pageres, minscreen;

    private static void xfun(float buttonwidth, float buttonheight)
    {
        xval = buttonwidth / buttonheight;
    }
    private static void xdashfun(float buttonwidth, float pageres, float minscreen)
    {
        xdashval = buttonwidth * minscreen / pageres;
    }
    private static void ydashfun(float minscreen, float xdashval)
    {
        ydashval = minscreen / xdashval;
    }
    private static void zfun()
    {
        zval = xval * ydashval;
    }
    public static GUITexture FindAndFit(string buttonName)
    {
        float pageres = 1280;
        float minscreen = 720;

        // If no active object has this name, Find returns null and the GetComponent call throws.
        GUITexture buttonTexture = GameObject.Find(buttonName).GetComponent<GUITexture>();
        float buttonwidth = buttonTexture.gameObject.GetComponent<GUITexture>().pixelInset.width;
        float buttonheight = buttonTexture.gameObject.GetComponent<GUITexture>().pixelInset.height;

        xfun(buttonwidth, buttonheight);
        xdashfun(buttonwidth, pageres, minscreen);
        ydashfun(minscreen, xdashval);
        zfun();

        // The terms reduce to Screen.width * buttonwidth / 1280 by Screen.width * buttonheight /
        // 1280, so minscreen cancels out and the aspect ratio is kept; a 128 by 64 button on a
        // 1920-wide screen becomes 192 by 96.
        buttonTexture.pixelInset = new Rect(0, 0, Screen.width / ydashval, Screen.width / zval);

        return buttonTexture;
    }
}
