/*
 * Turns Baskit and Baskit2 into drop targets. An object tagged "Kwrap" entering Baskit, or "Kobj"
 * entering Baskit2, loses its DragKitchen and BoxCollider, becomes a child of that basket with a
 * fixed sorting order, and bounces down into place.
 */
using UnityEngine;

public class KitchenColl : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}

	void OnTriggerEnter(Collider other)
	
	{


		if (transform.name == "Baskit" && other.gameObject.tag == "Kwrap") {


			Destroy (other.GetComponent<DragKitchen>());


			Destroy(other.GetComponent<BoxCollider>());
			
			other.transform.parent = GameObject.Find("Baskit").transform;

            other.GetComponent<tk2dSprite> ().SortingOrder = 9;	
			
			// Starting higher in basket-local space makes the one-second easeOutBounce tween to a
			// lower y read as a drop; Baskit2 repeats this pattern.
			other.transform.localPosition = new Vector3(0.09539795f,1.149358f,0);
			
		    iTween.MoveTo(other.gameObject, iTween.Hash("x", 0.09539795f,"y", -0.21f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeOutBounce));
		

		
		}




		if (transform.name == "Baskit2" && other.gameObject.tag == "Kobj") {
			
			
			Destroy (other.GetComponent<DragKitchen>());
			
			
			Destroy(other.GetComponent<BoxCollider>());
			
			other.transform.parent = GameObject.Find("Baskit2").transform;
			
			other.GetComponent<tk2dSprite> ().SortingOrder = 11;
			
			other.transform.localPosition = new Vector3(0.03890896f,1.026562f,0);
			
		    iTween.MoveTo(other.gameObject, iTween.Hash("x", 0.03890896f,"y", 0.07f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeOutBounce));
			
			
			
		}
	}	


	// Update is called once per frame
	void Update () {
	
	}
}
