using UnityEngine;

public class floater : MonoBehaviour {
	
	public Renderer rend;
	public float scrollSpeed = 0.5f;

	// Use this for initialization
	void Start () {
		rend = GetComponent<Renderer>();
	}
	
	// Update is called once per frame
	void Update () {
		// Offset grows without bound; rend.material makes a per-renderer material copy on first
		// access.
		float offset = Time.time * scrollSpeed;
		rend.material.SetTextureOffset("_MainTex", new Vector2(offset, 0f));
	}


}
