/*
 * Drives a level-select screen with six boxes named Box1 to Box6. Awake dims and disables every
 * box. Start then re-enables boxes from GameManager's level flags, where flag LevelN unlocks boxes
 * 1 through N. Each LevelNs method shows an interstitial ad and loads the matching scene by build
 * index N+1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SelectItems : MonoBehaviour 
{
	/// <summary>
	/// Awake this instance.
	/// </summary>

	void Awake()
	{
		// Runs in Awake so every box is locked before Start unlocks some, and Start relies on that
		// order; a missing BoxN makes Find return null and the call throws.
		for(int count =1;count<=6;count++)
		{
			// Disabling the tk2dButton component keeps a locked box inert until Start enables it
			// again.
			GameObject.Find("Box"+count).GetComponent<tk2dButton>().enabled = false;
			// An alpha below 1 marks a box as locked, and Start sets alpha back to 1 when it
			// unlocks one.
			GameObject.Find("Box"+count).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.48235294f);
		}
	}
	// Use this for initialization
	void Start () 
	{
		// The flags are checked independently, not as else-if. With Level3 true and Level2 false,
		// boxes 1 to 3 still unlock, and when several flags are true the same boxes are simply
		// enabled again.
		if (GameManager.Instance.Level1) {
			GameObject.Find ("Box1").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("Box1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		}

		// Each later block repeats the earlier boxes, so one true flag is enough to open every box
		// up to its number.
		if (GameManager.Instance.Level2) {
			GameObject.Find ("Box1").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("Box1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);


			GameObject.Find ("Box2").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("Box2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		}

		if (GameManager.Instance.Level3) {
			GameObject.Find ("Box1").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("Box1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);


			GameObject.Find ("Box2").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("Box2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);


			GameObject.Find ("Box3").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("Box3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		}

		if (GameManager.Instance.Level4) {
			GameObject.Find ("Box1").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("Box1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);

			GameObject.Find ("Box2").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("Box2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);

			GameObject.Find ("Box3").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("Box3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);

			GameObject.Find ("Box4").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("Box4").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		}

		// For example, if only Level5 is true, Box1 to Box5 end up enabled at alpha 1 while Box6
		// keeps the dimmed state from Awake.
		if (GameManager.Instance.Level5) {
			GameObject.Find ("Box1").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("Box1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);

			GameObject.Find ("Box2").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("Box2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);

			GameObject.Find ("Box3").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("Box3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);

			GameObject.Find ("Box4").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("Box4").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);

			GameObject.Find ("Box5").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("Box5").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);

		}

		// Level6 opens all six boxes.
		if (GameManager.Instance.Level6) {
			GameObject.Find ("Box1").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("Box1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);

			GameObject.Find ("Box2").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("Box2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);

			GameObject.Find ("Box3").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("Box3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);

			GameObject.Find ("Box4").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("Box4").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);

			GameObject.Find ("Box5").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("Box5").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);

			GameObject.Find ("Box6").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("Box6").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);

		}
	}


	/// <summary>
	/// Level1s this instance.
	/// </summary>
	void  Level1s()
	{
		// The ad is requested before the scene load, and this first level uses build index 2, so
		// LevelN maps to index N+1.
		TsAdsManager.ShowAdmobInterstitial();
		// Loading by index follows the build settings order, so reordering scenes there changes
		// which level opens.
		SceneManager.LoadScene (2);
	}

	/// <summary>
	/// Level2s this instance.
	/// 
	/// </summary>
	void  Level2s()
	{
		TsAdsManager.ShowAdmobInterstitial();
		SceneManager.LoadScene (3);

	}

	/// <summary>
	/// Level3s this instance.
	/// </summary>
	void  Level3s()
	{
		TsAdsManager.ShowAdmobInterstitial();
		SceneManager.LoadScene (4);

	}

	/// <summary>
	/// Level4s this instance.
	/// </summary>
	void  Level4s()
	{

		TsAdsManager.ShowAdmobInterstitial();
		SceneManager.LoadScene (5);

	}

	/// <summary>
	/// Level5s this instance.
	/// </summary>
	void  Level5s()
	{
		
		TsAdsManager.ShowAdmobInterstitial();
		SceneManager.LoadScene (6);

	}

	/// <summary>
	/// Level6s this instance.
	/// </summary>
	void  Level6s()
	{
		
		TsAdsManager.ShowAdmobInterstitial();
		// Level6 loads build index 7, the highest index used here.
		SceneManager.LoadScene (7);

	}

	// Update is called once per frame
	void Update () 
	{
	
	}
}
