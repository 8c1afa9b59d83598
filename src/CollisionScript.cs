/*
 * Acts as a drop target. When an object with the accepted tag enters a basket's trigger, it stops
 * being draggable, becomes a child of that basket and bounces down into place. The accepted tag
 * depends on this object's own name.
 */
using UnityEngine;

public class CollisionScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void OnTriggerEnter(Collider other) {
		if (this.gameObject.name == "Baskit" && other.gameObject.tag == "wraper")
		{
			// Removing Drag and the collider stops further dragging and keeps the same object from
			// firing the trigger again.
			Destroy(other.GetComponent<Drag>());
			Destroy(other.GetComponent<BoxCollider>());
			other.transform.parent = GameObject.Find("Baskit").transform;
			other.GetComponent<tk2dSprite>().SortingOrder = 9;
			// Snaps the object above the basket first, so MoveTo animates a fall to the local y.
			other.transform.localPosition = new Vector3(0.09539795f,1.149358f, 0f);
			iTween.MoveTo(other.gameObject, iTween.Hash("x", 0.09539795f, "y", -0.21f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeOutBounce));
			
		}
		if (this.gameObject.name == "Baskit2" && other.gameObject.tag == "obj")
		{
			Destroy(other.GetComponent<Drag>());
			Destroy(other.GetComponent<BoxCollider>());
			other.transform.parent = GameObject.Find("Baskit2").transform;
			other.GetComponent<tk2dSprite>().SortingOrder = 11;
			other.transform.localPosition = new Vector3(0.03890896f,1.026562f, 0f);
			iTween.MoveTo(other.gameObject, iTween.Hash("x", 0.03890896f, "y", 0.07f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeOutBounce));
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
