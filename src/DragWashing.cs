/*
 * Drags washing objects with the mouse and branches on name or tag. "Surf" and the current
 * "Cloth"+GameManager.Instance.cloths drop into fixed world rectangles and hand off to
 * Washing.SurfR or Washing.ClothsSet. "Dirty"-tagged objects only lift and return. Washing.down
 * and Washing.up bracket every press, and a release puts an undropped object back at the position
 * and sorting order captured in Start.
 */
using UnityEngine;
using System;


[RequireComponent(typeof(BoxCollider))]
public class DragWashing : MonoBehaviour {


	private Vector3 screenPoint;

	private Vector3 offset;

	public event Action ActionDownEvent;
	
	public event Action ActionMoveEvent;
	
	public event Action ActionUpEvent;

	/// <summary>
	/// Local position and sorting order saved at startup and restored on release.
	/// </summary>
	public Vector3 Pos;

	public int Sort;

	void Start()
	
	{

		Pos = transform.localPosition;
		Sort = GetComponent<tk2dSprite> ().SortingOrder;
		
		
	}

	void OnMouseDown()
	
	{

		offset = gameObject.transform.position - (Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z)));

		GameObject.Find ("Washing").GetComponent<Washing> ().down ();
		

		if(transform.name == "Surf")
		{
			GameObject.Find ("Washing").GetComponent<Washing>().downArrow(1.512723f,1.689566f);
			
			GetComponent<tk2dSprite> ().SortingOrder = 50;


			
		}
		
		if (transform.tag == "Dirty") {

			GameObject.Find ("Washing").GetComponent<Washing> ().downArrow (0.6710285f,0.1172336f);


			GetComponent<tk2dSprite> ().SortingOrder = 50;	
			
			
			// Removing the pulse effect and resetting scale keeps the item a steady size while
			// dragged; OnMouseUp adds ScaleBtnEffect back.
			Destroy (gameObject.GetComponent<ScaleBtnEffect> ());
			
			iTween.Stop (gameObject);
			gameObject.transform.localScale = new Vector3 (1, 1, 1);
			
		}
		
		
		// Only the cloth whose number equals GameManager.Instance.cloths reacts, and only while
		// GameManager.Instance.cloth is true. For example, with cloths = 2 only "Cloth2" responds.
		if (transform.name == "Cloth" + GameManager.Instance.cloths && GameManager.Instance.cloth) {
			Debug.Log("1");
			GameObject.Find ("Washing").GetComponent<Washing> ().downArrow (2.91798f,-2.030406f);
			
	

			GetComponent<tk2dSprite> ().SortingOrder = 50;
			
			Destroy (gameObject.GetComponent<ScaleBtnEffect> ());
			
			iTween.Stop (gameObject);
			gameObject.transform.localScale = new Vector3 (1, 1, 1);
			
		}

		if (ActionDownEvent != null) {
						ActionDownEvent ();
				}
	}

	void OnMouseDrag()
	
	{
		
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint)+offset;

		gameObject.transform.position = new Vector3(curPosition.x, curPosition.y,0);


		if(transform.name == "Surf"){


			// The drop zone is strictly between x 0.99 and 3.18 and y 0.57 and 2.31. Inside it,
			// Surf is locked at a fixed local spot and loses its drag component and collider, so
			// no release restore follows.
			if(gameObject.transform.position.x>0.99f){

				if(gameObject.transform.position.y>0.57f){

					if(gameObject.transform.position.x<3.18f){

						if(gameObject.transform.position.y<2.31f){

							
							GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
							
							Destroy(gameObject.GetComponent<DragWashing>());
							
							Destroy(gameObject.GetComponent<BoxCollider>());
							
							transform.localPosition = new Vector3(2.468513f,1.364846f,0);
							
							GameObject.Find ("Washing").GetComponent<Washing>().SurfR();


						}
					}
				}
			}
		}
		

		if(transform.name == "Cloth"+GameManager.Instance.cloths){

			if(gameObject.transform.position.x>1.82f){
				
				if(gameObject.transform.position.y>-3.05f){
					
					if(gameObject.transform.position.x<4.38f){
						
						// The cloth flag is checked again here, so a cloth grabbed while it was
						// true is not accepted if the flag has since been cleared.
						if(gameObject.transform.position.y<-0.94f && GameManager.Instance.cloth){
							
							
							
							
							GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
							
							
							Destroy(gameObject.GetComponent<DragWashing>());
							
							Destroy(gameObject.GetComponent<BoxCollider>());
							
							GameObject.Find ("Washing").GetComponent<Washing>().ClothsSet();
							
						}
					}
				}
			}
		}

		if (ActionMoveEvent != null) {
			ActionMoveEvent();
		}

	}


	void OnMouseUp()
	{
		
		Cursor.visible = true;

		GameObject.Find ("Washing").GetComponent<Washing> ().up ();


		if(transform.name == "Surf")
		{
			// Surf's release passes a different coordinate pair to downArrow from its press.
			GameObject.Find ("Washing").GetComponent<Washing>().downArrow(3.789313f,0.1445475f);
			

			transform.localPosition = Pos;

			GetComponent<tk2dSprite> ().SortingOrder = Sort;	
		}
		
		if (transform.tag == "Dirty") {
			


			GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
			
			gameObject.AddComponent<ScaleBtnEffect>();
			

			iTween.Stop(gameObject);
			gameObject.transform.localScale = new Vector3(1,1,1);

			transform.localPosition = Pos;

			GetComponent<tk2dSprite> ().SortingOrder = Sort;
		}

		
		
		if (transform.name == "Cloth"+GameManager.Instance.cloths && GameManager.Instance.cloth) {
			
			GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
			
			gameObject.AddComponent<ScaleBtnEffect>();
			

			transform.localPosition = Pos;

			GetComponent<tk2dSprite> ().SortingOrder = Sort;
		}


		
		if (ActionUpEvent != null) {
			ActionUpEvent();
		}
	}

}
