/*
 * Keeps a single instance across scene loads; any copy created later destroys itself in Awake.
 */
using UnityEngine;

public class BgSoundController : MonoBehaviour 
{
	void Awake(){
		if (instance != null && instance != this) {
			Destroy (gameObject);
			// Returning here skips DontDestroyOnLoad on the copy being destroyed.
			return;
		} else {
			instance = this;
		}

		DontDestroyOnLoad (gameObject);
	}

	private static BgSoundController instance = null;
	public static BgSoundController Instance{
		get{
			return instance;
		}
	}

	
}
