using UnityEngine;

public class ScaleBtnEffect : MonoBehaviour
{
	void Start ()
	{
		// Pulses the scale a tenth above the item's size and back, forever, so an item that can be
		// dragged stands out. The drag scripts destroy this and stop the tween when it is pressed.
		iTween.ScaleTo (gameObject, iTween.Hash ("x", transform.localScale.x * 1.1f, "y", transform.localScale.y * 1.1f, "loopType", iTween.LoopType.pingPong, "time", 0.5f, "easeType", iTween.EaseType.linear));
	}

	void Update ()
	{
	}
}
