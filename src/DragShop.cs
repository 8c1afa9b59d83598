/*
 * Drags shop objects with the mouse and reacts according to each object's name. "LrgItemN" snaps
 * into the matching "SmallItemN" slot, "Brush" and "Soap" fade dust sprites inside fixed world
 * rectangles, and "Viper" just plays its sound. A press records the grab offset, calls
 * ShopWash.down and raises the sprite to sorting order 50. Each drag frame moves the object and
 * runs the slot and scrub checks. A release calls ShopWash.up and restores the local position and
 * sorting order saved in Start. ShopWash.arrows is shared state: a Brush or Soap press shows one
 * "Arrow"+entry sprite per entry, and a finished dust spot removes its entry.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(BoxCollider))]
public class DragShop : MonoBehaviour
{

	/// <summary>
	/// Only its z is read, as the depth passed to ScreenToWorldPoint on both press and drag, so the
	/// two conversions agree.
	/// </summary>
	private Vector3 screenPoint;

	/// <summary>
	/// World-space gap between the object and the pointer at press time. Adding it back every drag
	/// frame keeps the grabbed point under the pointer instead of jumping the object's centre onto
	/// it.
	/// </summary>
	private Vector3 offset;
	
	public event Action ActionDownEvent;
	
	public event Action ActionMoveEvent;
	
	public event Action ActionUpEvent;
	

	/// <summary>
	/// Position sampled whenever Flag1 is 0. Later drag frames compare against it to tell whether
	/// the object has moved.
	/// </summary>
	Vector3 Vpos;

	/// <summary>
	/// Flag1 marks Vpos as sampled. Flag2 blocks Soap until movement is seen. Flagb counts
	/// scrubbing frames so that bubbles spawn on every eighth one.
	/// </summary>
	int Flag1, Flag2, Counter, Flagb;

	/// <summary>
	/// Numbers the spawned bubble clones, so their names run "bbl1", "bbl2" and so on.
	/// </summary>
	public int counter;

	public Vector3 MyPosition;


	public int Sort, clr;

	void Start()
	
	{

		// Captured once at startup, so a release always returns the object to its scene-load spot
		// and layer, not to wherever an earlier drag left it.
		MyPosition = transform.localPosition;
		Sort = GetComponent<tk2dSprite> ().SortingOrder;
		

	}

	void OnMouseDown()
	
	{

		
		
		offset = gameObject.transform.position - (Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z)));
		
		// Runs for every dragged object before the name-specific branches.
		GameObject.Find ("ShopWash").GetComponent<ShopWash> ().down ();
		
		if (transform.name == "LrgItem1") {


			// Each LrgItem passes its own fixed coordinate pair to downArrow.
			GameObject.Find ("ShopWash").GetComponent<ShopWash> ().downArrow (1.26615f, 0.5007471f);
			

			// Makes the target slot about half transparent so the player can see where the piece
			// goes; OnMouseUp hides it again unless the piece was placed.
			GameObject.Find ("SmallItem1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0.48235294f);
			

			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 50;
			
			// Removing the pulse effect, stopping its tween and resetting scale to 1 keeps the
			// piece a steady size while dragged; OnMouseUp adds ScaleBtnEffect back.
			Destroy (gameObject.GetComponent<ScaleBtnEffect> ());
			
			iTween.Stop (gameObject);
			gameObject.transform.localScale = new Vector3 (1, 1, 1);

			
		}
		
		if (transform.name == "LrgItem2") {


			GameObject.Find ("ShopWash").GetComponent<ShopWash> ().downArrow (1.393856f,1.093965f);

			GameObject.Find ("SmallItem2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0.48235294f);
			

			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 50;
			
			Destroy (gameObject.GetComponent<ScaleBtnEffect> ());
			
			iTween.Stop (gameObject);
			gameObject.transform.localScale = new Vector3 (1, 1, 1);
			
		}


		if (transform.name == "LrgItem3") {


			GameObject.Find ("ShopWash").GetComponent<ShopWash> ().downArrow (-1.244385f,1.079116f);
			

			GameObject.Find ("SmallItem3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0.48235294f);
			

			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 50;
			
			Destroy (gameObject.GetComponent<ScaleBtnEffect> ());
			
			iTween.Stop (gameObject);
			gameObject.transform.localScale = new Vector3 (1, 1, 1);
			
		}


		if (transform.name == "LrgItem4") {

			
			GameObject.Find ("ShopWash").GetComponent<ShopWash> ().downArrow (-1.967884f, 1.079116f);
			

			GameObject.Find ("SmallItem4").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0.48235294f);
			

			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 50;
			
			Destroy (gameObject.GetComponent<ScaleBtnEffect> ());
			
			iTween.Stop (gameObject);
			gameObject.transform.localScale = new Vector3 (1, 1, 1);
			
		}


		if (transform.name == "LrgItem5") {


			GameObject.Find ("ShopWash").GetComponent<ShopWash> ().downArrow (-1.235572f, 0.4542992f);
			

			GameObject.Find ("SmallItem5").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0.48235294f);
			

			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 50;
			
			Destroy (gameObject.GetComponent<ScaleBtnEffect> ());
			
			iTween.Stop (gameObject);
			gameObject.transform.localScale = new Vector3 (1, 1, 1);
			
		}

		if (transform.name == "LrgItem6") {

			
			GameObject.Find ("ShopWash").GetComponent<ShopWash> ().downArrow (-4.572326f, 0.9125656f);
			

			GameObject.Find ("SmallItem6").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0.48235294f);
			

			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 50;
			
			Destroy (gameObject.GetComponent<ScaleBtnEffect> ());

			iTween.Stop(gameObject);
			gameObject.transform.localScale = new Vector3(1, 1, 1);
			
		}
		



		if ((transform.name=="Brush") || (transform.name=="Soap") ) {

			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 50;

			// The list is read here rather than using fixed arrows, so spots already cleaned (and
			// removed from it) keep their arrows hidden.
			for (int i=0; i<GameObject.Find("ShopWash").GetComponent<ShopWash>().arrows.Count; i++)
			
			{

				
				
				GameObject.Find ("Arrow"+GameObject.Find("ShopWash").GetComponent<ShopWash>().arrows[i]).GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
					
			}
		}
		
		
		
		
		if (transform.name == "Brush") {
			
			
			gameObject.GetComponent<AudioSource>().Play();
			
			
			
		}
		
		if (transform.name == "Soap") {
			
			
			
			// The bubble particles run for the whole press and are stopped in OnMouseUp.
			GameObject.Find ("Bubble").GetComponent<ParticleSystem>().Play ();
			
			gameObject.GetComponent<AudioSource>().Play();
			
		}

		
		if (transform.name=="Viper") {

			gameObject.GetComponent<AudioSource>().Play();


		}

		// Subscribers are notified only after the object's own press handling is done.
		if (ActionDownEvent != null)
		{
			ActionDownEvent();
		}
	}
	

	void OnMouseDrag()
	
	{
		
			Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint)+offset;
		// z is forced to 0 so the object stays on the sprite plane whatever depth the conversion
		// returns.
		gameObject.transform.position = new Vector3(curPosition.x,curPosition.y,0);


		
		
		// Trace: if a frame samples p1, Flag2 stays set on later frames at p1. A frame at a new p2
		// differs from Vpos, clears both flags and lets Soap scrub once. The next frame resamples
		// p2, so a held, unmoving soap does no scrubbing.
		if(Flag1 == 0){
			
			Vpos = transform.position;
			Flag1 = 1;
			
		}
		
		if (Vpos != transform.position)
		{
			
			Flag1 = 0;
			Flag2 = 0;
			
		}

			// Only the j that matches this object's name does anything, pairing LrgItemj with
			// SmallItemj.
			for (int j = 1; j <= 6; j++)


			{
				
				
				if (transform.name == "LrgItem" + j) {
					
					
					
					
					
					// The piece counts as placed when its centre is strictly within 0.5 of the
					// slot on both axes. For example, SmallItem1 at (2, 1) accepts x in (1.5, 2.5)
					// and y in (0.5, 1.5).
					if (GameObject.Find ("LrgItem" + j).transform.position.x > GameObject.Find ("SmallItem" + j).transform.position.x - 0.5f) {
						
						if (GameObject.Find ("LrgItem" + j).transform.position.y > GameObject.Find ("SmallItem" + j).transform.position.y - 0.5f) {
							
							if (GameObject.Find ("LrgItem" + j).transform.position.x < GameObject.Find ("SmallItem" + j).transform.position.x + 0.5f) {
								
								if (GameObject.Find ("LrgItem" + j).transform.position.y < GameObject.Find ("SmallItem" + j).transform.position.y + 0.5f) {
									
									
									
									
									GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
									
									
									// Destroy takes effect at the end of the frame, so the rest of
									// this drag frame still runs. Once this component and the
									// collider are gone, no release arrives, so the piece is not
									// sent back to MyPosition.
									Destroy (gameObject.GetComponent<DragShop> ());
									
									Destroy (gameObject.GetComponent<BoxCollider> ());
									
									// The dragged copy is made invisible and parked under Bg,
									// while the fully opaque SmallItem stands in for the placed
									// piece.
									gameObject.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);

									
									gameObject.transform.parent = GameObject.Find ("Bg").transform;
									
									GameObject.Find ("SmallItem" + j).GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
									
									
								}
							}
						}
					}
				}
			
			
			}
			
		
		
		
		if (transform.name=="Brush") {

			
			// Three scrub rectangles given as (minX, minY, maxX, maxY). Indices 0 to 2 name Arrow0
			// to Arrow2 and the matching ShopWash.arrows entries.
			Brush(-1.62f,-1.89f,-0.43f,-1.05f,"Dust4",0);
			Brush(0.038f,-1.803f,0.816f,-1.079f,"Dust5",1);
			Brush(2.767f,-3.007f,3.67f,-2.426f,"Dust6",2);
			
		}

		//bath soap
		
		if (transform.name=="Soap") {

			// Each soapDes flag gates its spot and is cleared when that spot is finished.
			// GameManager's bool fields start false, so a spot only scrubs after something has set
			// its flag true.
			if(GameManager.Instance.soapDes1){
				Soap(-2.87f,-3.11f,-1.15f,-1.15f,"Dust1","Bubbles",curPosition,0);
			}
			
			if(GameManager.Instance.soapDes2){
				Soap(1.12f,-2.37f,2.31f,-1.05f,"Dust2","Bubbles",curPosition,1);
			}
			
			if(GameManager.Instance.soapDes3){
				Soap(-0.69f,-3.22f,1.03f,-2.32f,"Dust3","Bubbles",curPosition,2);
			}
			
		}

		if (ActionMoveEvent != null)
		{
			ActionMoveEvent();
		}
		
	}


	void OnMouseUp()
	{
	
		Cursor.visible = true;
		GameObject.Find("ShopWash").GetComponent<ShopWash>().up();

		// On release, an unplaced piece hides the arrow and its slot, regains its pulse effect and
		// returns to its saved position and layer.
		if (transform.name == "LrgItem1") {
			
			
			GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			
			gameObject.AddComponent<ScaleBtnEffect> ();
			
			GameObject.Find ("SmallItem1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = Sort;


			gameObject.transform.localPosition = MyPosition;
		}
		
		if (transform.name == "LrgItem2") {
			
			
			GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			
			gameObject.AddComponent<ScaleBtnEffect> ();
			
			GameObject.Find ("SmallItem2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = Sort;


			gameObject.transform.localPosition = MyPosition;
		}


		if (transform.name == "LrgItem3") {


			GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			
			gameObject.AddComponent<ScaleBtnEffect> ();
			
			GameObject.Find ("SmallItem3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = Sort;


			gameObject.transform.localPosition = MyPosition;
			
		}


		if (transform.name == "LrgItem4") {
			
			
			GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			
			gameObject.AddComponent<ScaleBtnEffect> ();
			
			GameObject.Find ("SmallItem4").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = Sort;


			gameObject.transform.localPosition = MyPosition;
			
		}


		if (transform.name == "LrgItem5") {
			
			
			GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			
			gameObject.AddComponent<ScaleBtnEffect> ();
			
			GameObject.Find ("SmallItem5").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = Sort;


			gameObject.transform.localPosition = MyPosition;
			
		}

		
		if (transform.name == "LrgItem6") {
			
			
			GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			
			gameObject.AddComponent<ScaleBtnEffect> ();
			
			GameObject.Find ("SmallItem6").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = Sort;


			gameObject.transform.localPosition = MyPosition;
			
		}
		
		
		
		if ((transform.name=="Brush") || (transform.name=="Soap") ) {


			for (int i=0; i<GameObject.Find("ShopWash").GetComponent<ShopWash>().arrows.Count; i++)
				
			{
				
				
				
				// Hides every arrow that is still listed, undoing the press.
				GameObject.Find ("Arrow"+GameObject.Find("ShopWash").GetComponent<ShopWash>().arrows[i]).GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
				
			}
			
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = Sort;


			gameObject.transform.localPosition = MyPosition;
		}
		
		
		
		if (transform.name == "Brush") {
			
			gameObject.GetComponent<AudioSource>().Stop();
			
			
		}
		
		if (transform.name == "Soap") {
			
			
			GameObject.Find ("Bubble").GetComponent<ParticleSystem>().Stop ();
			
			gameObject.GetComponent<AudioSource>().Stop();
			
		}



		if (transform.name=="Viper") {
			
			gameObject.GetComponent<AudioSource>().Stop();

			// Only Viper, Brush, Soap and the LrgItems return to MyPosition; other names stay
			// where they were dropped.
			gameObject.transform.localPosition = MyPosition;
			
			
		}

		if (ActionUpEvent != null)
		{
			ActionUpEvent();
		}
		
	}

	/// <summary>
	/// Fades a dust sprite while the brush centre is strictly inside the rectangle. Unlike Soap,
	/// there is no movement check, so every drag frame inside removes 0.008 alpha: about 125 frames
	/// from full opacity. Once alpha is no longer above 0, the else branch removes the index, hides
	/// its arrow and moves the dust under DD. Nothing here stops later calls, so that branch runs
	/// again on later frames inside the rectangle.
	/// </summary>
	void Brush(float x1,float y1,float x2,float y2,string firstName,int Clr){

		

		if (gameObject.transform.position.x > x1) {
			
			if (gameObject.transform.position.y > y1) {
				
				if (gameObject.transform.position.x < x2) {
					
					if (gameObject.transform.position.y < y2) {

						if (GameObject.Find (firstName).GetComponent<tk2dSprite> ().color.a > 0) {
							
							Debug.Log("yses2");
							
							
							// Rebuilding the colour with RGB 1 also resets any tint to white while
							// lowering alpha.
							GameObject.Find (firstName).GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, GameObject.Find (firstName).GetComponent<tk2dSprite> ().color.a - 0.008f);


							
						}

						else if (GameObject.Find (firstName).GetComponent<tk2dSprite> ().color.a < 1) {


							GameObject.Find ("ShopWash").GetComponent<ShopWash>().arrows.Remove(Clr);

							GameObject.Find ("Arrow"+Clr).GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
					
							GameObject.Find (firstName).transform.parent = GameObject.Find("DD").transform;
							
						}
						
						
						
					}
				}
			}
			
			
		}
	}


	/// <summary>
	/// Scrubs one dust spot with soap. It spawns bubbles at the drag position, fades the dust by
	/// 0.008 alpha per moving frame, and when done removes the index, hides the arrow, clears the
	/// matching soapDes flag and moves the dust under DD.
	/// </summary>
	void Soap(float x1,float y1,float x2,float y2,string dustName,string bubbles,Vector3 position, int Clr){
		
		
		
		if (gameObject.transform.position.x > x1)
		{
			
			if (gameObject.transform.position.y > y1)
			{
				
				if (gameObject.transform.position.x < x2)
				{
					
					// Flag2 is set on entry and only cleared by OnMouseDrag when the object has
					// moved. This limits scrubbing to one call per detected movement and, within a
					// frame, to the first matching spot.
					if (gameObject.transform.position.y < y2 & Flag2==0)
					{
						
						Flag2 = 1;
						
						
						
						Debug.Log(counter);
						
						// Flagb starts at 0, so the first scrubbing frame spawns a bubble, frames
						// 1 to 7 do not, frame 8 does, and so on; Flagb counts every scrubbing
						// frame either way.
						if (Flagb%8==0) {
							
							counter++;
							
							// Clones the scene object named by bubbles as a template, placed at
							// the drag point on z 0.
							GameObject go = Instantiate(GameObject.Find(bubbles),new Vector3(position.x,position.y,0),Quaternion.identity);
							
							go.name = "bbl"+counter;
							
							// The clone is found again by its new name and parented under
							// RemBubble, which keeps all spawned bubbles together.
							GameObject.Find("bbl"+counter).transform.parent = GameObject.Find("RemBubble").transform;
							
						}
					
						Flagb++;
						
						
						if (GameObject.Find(dustName).GetComponent<tk2dSprite> ().color.a > 0) {
							
							
							
							GameObject.Find (dustName).GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, GameObject.Find (dustName).GetComponent<tk2dSprite> ().color.a - 0.008f);
							
							
						} else if (GameObject.Find (dustName).GetComponent<tk2dSprite> ().color.a < 1) {
							
							
							
							GameObject.Find ("ShopWash").GetComponent<ShopWash>().arrows.Remove(Clr);
							
							GameObject.Find ("Arrow"+Clr).GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
							

							// Clearing the soapDes flag for this index makes OnMouseDrag stop
							// calling Soap for the finished spot.
							if(Clr==0){

								GameManager.Instance.soapDes1=false;

							}

							if(Clr==1){
								
								GameManager.Instance.soapDes2=false;
								
							}

							if(Clr==2){
								
								GameManager.Instance.soapDes3=false;
								
							}
							
							GameObject.Find (dustName).transform.parent = GameObject.Find("DD").transform;
							
						}
						
						
					}
				}
			}
			
			
		}
	}


	

}
