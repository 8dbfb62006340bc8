/*
 * Acts as a shootable target: when an arrow clone enters its trigger, it hides itself, plays a
 * break effect and sound, adds to a hit counter in PlayerPrefs, and asks the GameManager to check
 * for level completion. The arrow and the target are destroyed two seconds later by a coroutine.
 * Until the hit, Update measures the distance to the arrow currently in flight. Shared state lives
 * in arrowAnim.mee, soundcontroller.mee and the GameController statics.
 */
using UnityEngine;
using System.Collections;

public class BallAnimScriptL6 : MonoBehaviour
{
    private float distance;
    private GameObject innerobj;
    private GameObject scoreobj;
    Vector3 arrowCamDist = new Vector3(0.1f, 0.25f, 6f);
    TextMesh textDisplay;
    public float radius = 50f;
    public float power = 60f;
    bool iscoll;
    float dist_from_center;
    GameObject effect;
    bool blastready;
    int timer;
    GameObject campointt;
    SphereCollider spherCol;
    public GameObject bottleBreakEffect;
    soundcontroller sc;
    public GameObject cam2;
    private GameObject gameM;
    private GameObject shootArrow;


    // Use this for initialization
    void Start()
    {
        // WaitForSeconds runs on scaled time, so a time scale left at 0 would stop the two-second
        // wait in destroyArrow from ever finishing.
        Time.timeScale = 1;
        scoreobj = GameObject.Find("ScoreClip");
        sc = GameObject.Find("soundclipps").GetComponent<soundcontroller>();
        gameM = GameObject.Find("GameManager");
    }

    void onKinChilds()
    {
    }

    /// <summary>
    /// Hands the view back from the second camera to the main camera and turns its GameController
    /// on again.
    /// </summary>
    private void Cam2Off()
    {
        cam2.SetActive(false);
        GameObject.Find("Main Camera").GetComponent<Camera>().enabled = true;
        GameObject.Find("Main Camera").GetComponent<GameController>().enabled = true;
    }

    /// <summary>
    /// Runs on this component, so destroying gameObject last also ends the coroutine; until then
    /// the target stays alive but hidden.
    /// </summary>
    IEnumerator destroyArrow(GameObject obj, float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        Destroy(obj);
        Destroy(gameObject);
    }

    void OnTriggerEnter(Collider coll)
    {
        // Unity appends "(Clone)" to instantiated objects, so only arrows spawned from the prefab
        // count.
        if (coll.gameObject.name == "arr(Clone)")
        {
            Debug.LogError("--- BallAnimScript ontriggerEnter");
            arrowAnim.mee.stickToTarget = true;
            gameObject.GetComponent<Renderer>().enabled = false;
            // With the collider off, no later trigger can register this target as hit a second
            // time.
            gameObject.GetComponent<CapsuleCollider>().enabled = false;

            print("HitTo Ball");
            StartCoroutine(destroyArrow(coll.gameObject, 2f));
            soundcontroller.mee.playAudioSound(soundcontroller.mee.soundObjs[2]);
            blastready = true;
            GameController.Arrows.Remove(coll.gameObject);
            GameObject blast = Instantiate(bottleBreakEffect, transform.position, transform.rotation);
            Destroy(blast, 3f);

            // The arrow is moved to the same z as this point, so dist_from_center measures only
            // x/y offset: target (0,0,10), arrow (0.3,0.4,9) becomes z 8.5 and gives 0.5.
            Vector3 targetCenter = new Vector3(transform.position.x, transform.position.y, transform.position.z - 1.5f);

            coll.gameObject.transform.position = new Vector3(coll.gameObject.transform.position.x, coll.gameObject.transform.position.y, transform.position.z - 1.5f);


            dist_from_center = (targetCenter - coll.gameObject.transform.position).magnitude;
            iscoll = true;

            // GetInt returns 0 for a missing key, so the first hit stores 1.
            PlayerPrefs.SetInt("AppleShooted", (PlayerPrefs.GetInt("AppleShooted") + 1));
            // Called after the counter is saved, so a check that reads that key already sees this
            // hit.
            gameM.SendMessage("CheckLevelComplete");
        }
    }

    IEnumerator showcoin()
    {
        yield return new WaitForSeconds(0.1f);
        // Subtracting (0,-30,0) places the score 30 units above the target; the tween then lifts
        // it another 200 over one second.
        scoreobj.transform.position = transform.position - new Vector3(0, -30, 0);
        iTween.MoveTo(scoreobj, iTween.Hash("y", scoreobj.transform.position.y + 200, "time", 1, "easeType", "easeInQuint"));
    }

    // Update is called once per frame
    void Update()
    {
        if (blastready)
        {
            // Counts frames, not seconds: blastready clears on the 21st frame after the hit.
            timer++;
            if (timer > 20)
            {
                blastready = false;
            }
        }
        if (GameController.shootArrow != null)
        {
            // Distance is tracked only before this target is hit, and never for an object named
            // "Goal_steady".
            if (!iscoll)
                if (this.gameObject.name != "Goal_steady")
                {
                    distance = (this.transform.position - GameController.shootArrow.transform.position).magnitude;
                }
        }
    }
}
