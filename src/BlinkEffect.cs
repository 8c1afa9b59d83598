/*
 * Makes a tk2d sprite blink by switching between fully transparent and opaque white, each phase
 * lasting a random 0 to 1 seconds.
 */
using UnityEngine;
using System.Collections;

public class BlinkEffect : MonoBehaviour {
private float time;
	
	void Start ()
	{
		StartCoroutine (blinkEffect ());
	}

	void Update ()
	{
	}

	IEnumerator blinkEffect()
	{
		gameObject.GetComponent<tk2dSprite> ().color=new Color (1, 1, 1, 0);
		time = Random.Range (0, 1f);
		yield return new WaitForSeconds (time);
		gameObject.GetComponent<tk2dSprite> ().color=new Color (1, 1, 1, 1);
		time = Random.Range (0, 1f);
		yield return new WaitForSeconds (time);
		// Starts a fresh coroutine for the next cycle instead of looping inside this one.
		StartCoroutine (blinkEffect ());
	}
}
