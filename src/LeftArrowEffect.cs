using UnityEngine;

public class LeftArrowEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		// Loops 0.2 units to the right and back forever, starting from where the object is at
		// Start.
		iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(gameObject.transform.position.x + .2f, gameObject.transform.position.y, 0), "easeType", iTween.EaseType.easeOutSine, "time", .5f, "loopType", iTween.LoopType.pingPong));
				
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
