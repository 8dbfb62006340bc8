/*
 * Shows one of four bow objects at a time, cross-fading between them when a click ray hits a
 * collider named "RightArrow" or "LeftArrow". The public count tracks which bow is visible, from 0
 * for bow1 to 3 for bow4. Each arrow hit changes count by one before the matching pair of
 * one-second fades runs. The previous and next buttons are hidden or shown when count reaches
 * either end of that range.
 */
using UnityEngine;

public class BowSelectionS : MonoBehaviour {

    public int count;

    public GameObject bow1;
    public GameObject bow2;
    public GameObject bow3;
    public GameObject bow4;

    public GameObject nextBtn;
    public GameObject previousBtn;

    // Use this for initialization
    void Start () {

        // Only bow1 stays visible at start while the other three fade out over one second, so
        // count is expected to begin at 0.
        iTween.FadeTo(bow2, iTween.Hash("alpha", 0, "time", 1f));
        iTween.FadeTo(bow3, iTween.Hash("alpha", 0, "time", 1f));
        iTween.FadeTo(bow4, iTween.Hash("alpha", 0, "time", 1f));

    }

    // Update is called once per frame
    void Update () {

        Ray rayOrigin = new Ray ();
        RaycastHit rayHit = new RaycastHit ();


        rayOrigin = Camera.main.ScreenPointToRay (Input.mousePosition);

        // The ray is cast only on the frame the left button goes down, so holding the button does
        // not keep stepping.
        if (Input.GetMouseButtonDown(0) && Physics.Raycast (rayOrigin, out rayHit)) {


            if (rayHit.collider.name == "RightArrow") {

                count = count + 1;
                Debug.Log ("count::" + count);

                // Each forward branch fades out the bow for count - 1 and fades in the bow for
                // count. For example, going from 1 to 2 fades bow2 out and bow3 in. If count
                // leaves the 0 to 3 range, no branch matches and nothing fades.
                if (count == 1) {

                    Debug.Log ("Count 1 ");
                    iTween.FadeTo(bow1, iTween.Hash("alpha", 0, "time", 1f));
                    iTween.FadeTo(bow2, iTween.Hash("alpha", 1, "time", 1f));

                    //Show Prev Button
                    previousBtn.gameObject.SetActive (true);
                }
                //count 2
                if (count == 2) {
                    
                    iTween.FadeTo(bow2, iTween.Hash("alpha", 0, "time", 1f));
                    iTween.FadeTo(bow3, iTween.Hash("alpha", 1, "time", 1f));
                }

                //count 3
                if (count == 3) {
                    iTween.FadeTo(bow3, iTween.Hash("alpha", 0, "time", 1f));
                    iTween.FadeTo(bow4, iTween.Hash("alpha", 1, "time", 1f));

                    //Hide Next Button
                    nextBtn.gameObject.SetActive (false);
                }
            }//Right arrow ends

            if (rayHit.collider.name == "LeftArrow") {

                // Stepping back reverses the forward pair, so going from 2 to 1 fades bow3 out and
                // bow2 in.
                count = count - 1;
                Debug.Log ("count::" + count);
                if (count == 1) {

                    iTween.FadeTo(bow3, iTween.Hash("alpha", 0, "time", 1f));
                    iTween.FadeTo(bow2, iTween.Hash("alpha", 1, "time", 1f));

                }
                if (count == 0) {
                    iTween.FadeTo (bow2, iTween.Hash ("alpha", 0, "time", 1f));
                    iTween.FadeTo (bow1, iTween.Hash ("alpha", 1, "time", 1f));

                    //Hide the prev Button
                    previousBtn.gameObject.SetActive(false);

                }
                if (count == 2) {

                    iTween.FadeTo (bow4, iTween.Hash ("alpha", 0, "time", 1f));
                    iTween.FadeTo (bow3, iTween.Hash ("alpha", 1, "time", 1f));

                    //show next Button
                    nextBtn.gameObject.SetActive(true);
                }
            }//Left Arrow Button Ends

        } // Raycast Ray Origin ends
    }// Update ends

} // OverAll class ends
