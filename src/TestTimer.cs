using UnityEngine;

/// <summary>
/// Counts whole seconds through a static field, and keeps going when the scene changes.
/// </summary>
public class TestTimer : MonoBehaviour {

    public static TestTimer instance;

	/// <summary>
	/// Starts at 60 only until ResetTimer is called, which sets it to 0.
	/// </summary>
	public static int time1 = 60;

	void Start () {

        // The copy that a reloaded scene brings goes, so one kept object counts once a second.
        if (instance != null && instance != this) { Destroy(gameObject); return; }
        instance = this;

        // Keeps this object across scene loads so the count does not stop.
        DontDestroyOnLoad(this.gameObject);

        InvokeRepeating ("Timer", 1f, 1f);
	}

	public void Timer(){
		time1 = time1 + 1;
	}

	void Update () {
		
	}

	/// <summary>
	/// The repeat is cancelled before restarting it so only one call per second keeps running, and
	/// the next step comes one full second after the reset.
	/// </summary>
	public void ResetTimer()
	{
		CancelInvoke ("Timer");
		time1 = 0;
		InvokeRepeating ("Timer", 1f,1f);
	}

}
