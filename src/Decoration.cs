/*
 * Runs the decoration screen. Seven buttons slide in, and each one picks the next variant of one
 * room part: it stores the index in GameManager and swaps the matching tk2dSprite. Every pick also
 * slides NextBtn onscreen. nextScene moves the buttons back out, and the oncomplete on Btn7's
 * tween triggers FinalB, which plays the success effects and brings in the Home, Replay and Rate
 * buttons. Home and Replay set the level flags so that only Level1 is true, then load a scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Decoration : MonoBehaviour {
    // Use this for initialization
    void Start () {
        // Calls TsAdsManager.InitializeAdmobInterstitial when the scene starts, as FirstRoom and
        // Kitchen also do.
        TsAdsManager.InitializeAdmobInterstitial();
        // All seven buttons land on the same row, y -2.689548, with x about 1.15 to 1.19 apart.
        // The delays step by 0.1 s from 0.5 to 1.1, so the buttons arrive one after another.
        iTween.MoveTo(GameObject.Find("Btn1"), iTween.Hash("x", -3.39f, "y", -2.689548f, "time", 0.5f, "delay", 0.5f, "easetype", iTween.EaseType.easeOutElastic));
        iTween.MoveTo(GameObject.Find("Btn2"), iTween.Hash("x", -2.24f, "y", -2.689548f, "time", 0.5f, "delay", 0.6f, "easetype", iTween.EaseType.easeOutElastic));
        iTween.MoveTo(GameObject.Find("Btn3"), iTween.Hash("x", -1.08f, "y", -2.689548f, "time", 0.5f, "delay", 0.7f, "easetype", iTween.EaseType.easeOutElastic));
        iTween.MoveTo(GameObject.Find("Btn4"), iTween.Hash("x", 0.07f, "y", -2.689548f, "time", 0.5f, "delay", 0.8f, "easetype", iTween.EaseType.easeOutElastic));
        iTween.MoveTo(GameObject.Find("Btn5"), iTween.Hash("x", 1.24f, "y", -2.689548f, "time", 0.5f, "delay", 0.9f, "easetype", iTween.EaseType.easeOutElastic));
        iTween.MoveTo(GameObject.Find("Btn6"), iTween.Hash("x", 2.41f, "y", -2.689548f, "time", 0.5f, "delay", 1f, "easetype", iTween.EaseType.easeOutElastic));
        iTween.MoveTo(GameObject.Find("Btn7"), iTween.Hash("x", 3.6f, "y", -2.689548f, "time", 0.5f, "delay", 1.1f, "easetype", iTween.EaseType.easeOutElastic));
    }
    /// <summary>
    /// Cycles floor through 1 to 5: a 5 wraps to 1, and any other value is incremented, so 3
    /// becomes 4. The new index picks the sprite named Floor plus the number, for example Floor4,
    /// from the Floor object's own sprite collection.
    /// </summary>
    void FloorBtn()
    {
        if (GameManager.Instance.floor == 5)
            GameManager.Instance.floor = 1;
        else
            GameManager.Instance.floor++;
        // Find runs twice here. It returns null when no active object is named Floor, and the
        // chained GetComponent then throws.
        GameObject.Find("Floor").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Floor").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Floor" + GameManager.Instance.floor));
        // Brings NextBtn to (3.996247, 0.9) after a 0.7 s delay. Each later pick sends it to the
        // same spot.
        iTween.MoveTo(GameObject.Find("NextBtn"), iTween.Hash("x", 3.996247f, "y", 0.9f, "time", 0.5f, "delay", 0.7f, "easetype", iTween.EaseType.easeOutElastic));
    }
    /// <summary>
    /// Same cycle as FloorBtn for sheet, 1 to 5, shown as Sheet1 to Sheet5 on the Sheet object.
    /// </summary>
    void SheetBtn()
    {
        if (GameManager.Instance.sheet == 5)
            GameManager.Instance.sheet = 1;
        else
            GameManager.Instance.sheet++;
        GameObject.Find("Sheet").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Sheet").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Sheet" + GameManager.Instance.sheet));
        iTween.MoveTo(GameObject.Find("NextBtn"), iTween.Hash("x", 3.996247f, "y", 0.9f, "time", 0.5f, "delay", 0.7f, "easetype", iTween.EaseType.easeOutElastic));
    }
    /// <summary>
    /// Same cycle for wall, 1 to 5, shown as Wall plus the index on the Wall object.
    /// </summary>
    void WallBtn()
    {
        if (GameManager.Instance.wall == 5)
            GameManager.Instance.wall = 1;
        else
            GameManager.Instance.wall++;
        GameObject.Find("Wall").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Wall").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Wall" + GameManager.Instance.wall));
        iTween.MoveTo(GameObject.Find("NextBtn"), iTween.Hash("x", 3.996247f, "y", 0.9f, "time", 0.5f, "delay", 0.7f, "easetype", iTween.EaseType.easeOutElastic));
    }
    /// <summary>
    /// Unlike the other pickers, this one wraps at 4, so crtn runs 1 to 4. The sprite names use the
    /// prefix Parda on the object Crtn1; for example, crtn 4 goes to 1 and shows Parda1.
    /// </summary>
    void CrtnBtn()
    {
        if (GameManager.Instance.crtn == 4)
            GameManager.Instance.crtn = 1;
        else
            GameManager.Instance.crtn++;
        GameObject.Find("Crtn1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Crtn1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Parda" + GameManager.Instance.crtn));
        iTween.MoveTo(GameObject.Find("NextBtn"), iTween.Hash("x", 3.996247f, "y", 0.9f, "time", 0.5f, "delay", 0.7f, "easetype", iTween.EaseType.easeOutElastic));
    }
    /// <summary>
    /// The roof index, 1 to 5, is shown on the Bg object with sprites named Celling plus the index.
    /// </summary>
    void RoofBtn()
    {
        if (GameManager.Instance.roof == 5)
            GameManager.Instance.roof = 1;
        else
            GameManager.Instance.roof++;
        GameObject.Find("Bg").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Bg").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Celling" + GameManager.Instance.roof));
        iTween.MoveTo(GameObject.Find("NextBtn"), iTween.Hash("x", 3.996247f, "y", 0.9f, "time", 0.5f, "delay", 0.7f, "easetype", iTween.EaseType.easeOutElastic));
    }
    /// <summary>
    /// Cycles sofa through 1 to 5 and shows Sofa plus the index on the Sofa object.
    /// </summary>
    void SofaBtn()
    {
        if (GameManager.Instance.sofa == 5)
            GameManager.Instance.sofa = 1;
        else
            GameManager.Instance.sofa++;
        GameObject.Find("Sofa").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Sofa").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Sofa" + GameManager.Instance.sofa));
        iTween.MoveTo(GameObject.Find("NextBtn"), iTween.Hash("x", 3.996247f, "y", 0.9f, "time", 0.5f, "delay", 0.7f, "easetype", iTween.EaseType.easeOutElastic));
    }
    /// <summary>
    /// Stores the index in guldasn and shows Guldan plus the index on the Guldan object. It wraps
    /// at 5, like most pickers.
    /// </summary>
    void GlobBtn()
    {
        if (GameManager.Instance.guldasn == 5)
            GameManager.Instance.guldasn = 1;
        else
            GameManager.Instance.guldasn++;
        GameObject.Find("Guldan").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Guldan").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Guldan" + GameManager.Instance.guldasn));
        iTween.MoveTo(GameObject.Find("NextBtn"), iTween.Hash("x", 3.996247f, "y", 0.9f, "time", 0.5f, "delay", 0.7f, "easetype", iTween.EaseType.easeOutElastic));
    }
    /// <summary>
    /// Reverses Start: NextBtn leaves to the left with easeInElastic, and the buttons drop to y
    /// -3.91 with delays of 0.1 to 0.7 s.
    /// </summary>
    void nextScene()
    {
        iTween.MoveTo(GameObject.Find("NextBtn"), iTween.Hash("x", -6.36f, "y", 0.5188582f, "time", 0.5f, "delay", 0f, "easetype", iTween.EaseType.easeInElastic));
        iTween.MoveTo(GameObject.Find("Btn1"), iTween.Hash("x", -3.39f, "y", -3.91f, "time", 0.5f, "delay", 0.1f, "easetype", iTween.EaseType.easeOutElastic));
        iTween.MoveTo(GameObject.Find("Btn2"), iTween.Hash("x", -2.24f, "y", -3.91f, "time", 0.5f, "delay", 0.2f, "easetype", iTween.EaseType.easeOutElastic));
        iTween.MoveTo(GameObject.Find("Btn3"), iTween.Hash("x", -1.08f, "y", -3.91f, "time", 0.5f, "delay", 0.3f, "easetype", iTween.EaseType.easeOutElastic));
        iTween.MoveTo(GameObject.Find("Btn4"), iTween.Hash("x", 0.07f, "y", -3.91f, "time", 0.5f, "delay", 0.4f, "easetype", iTween.EaseType.easeOutElastic));
        iTween.MoveTo(GameObject.Find("Btn5"), iTween.Hash("x", 1.24f, "y", -3.91f, "time", 0.5f, "delay", 0.5f, "easetype", iTween.EaseType.easeOutElastic));
        iTween.MoveTo(GameObject.Find("Btn6"), iTween.Hash("x", 2.41f, "y", -3.91f, "time", 0.5f, "delay", 0.6f, "easetype", iTween.EaseType.easeOutElastic));
        // Only the last button's tween carries oncomplete, so FinalB runs once, when Btn7
        // finishes. That is about 1.2 s after the call: a 0.7 s delay plus a 0.5 s tween.
        iTween.MoveTo(GameObject.Find("Btn7"), iTween.Hash("x", 3.6f, "y", -3.91f, "time", 0.5f, "delay", 0.7f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "FinalB", "oncompletetarget", this.gameObject));
    }
    void FinalB()
    {
        GameObject.Find("Task").GetComponent<ParticleSystem>().Play();
        // Random.Range with ints excludes its maximum, so this plays the AudioSource on Task1,
        // Task2 or Task3.
        GameObject.Find("Task" + Random.Range(1, 4)).GetComponent<AudioSource>().Play();
        TsAdsManager.ShowChartboost();
        // Home, Replay and Rate slide onto y -2.24198 in that order, 0.1 s apart.
        iTween.MoveTo(GameObject.Find("HomeBtn"), iTween.Hash("x", -1.4f, "y", -2.24198f, "time", .5f, "delay", 0.1f, "easetype", iTween.EaseType.easeOutElastic));
        iTween.MoveTo(GameObject.Find("ReplayBtn"), iTween.Hash("x", 0.01f, "y", -2.24198f, "time", 0.5f, "delay", 0.2f, "easetype", iTween.EaseType.easeOutElastic));
        iTween.MoveTo(GameObject.Find("RateBtn"), iTween.Hash("x", 1.38f, "y", -2.24198f, "time", 0.5f, "delay", 0.3f, "easetype", iTween.EaseType.easeOutElastic));

    }
    /// <summary>
    /// Sets the level flags so that only Level1 is true, then loads build index 0. Replay does the
    /// same but loads index 1, as MainMenu.Play does.
    /// </summary>
    void Home()
    {
        GameManager.Instance.Level1 = true;
        GameManager.Instance.Level2 = false;
        GameManager.Instance.Level3 = false;
        GameManager.Instance.Level4 = false;
        GameManager.Instance.Level5 = false;
        GameManager.Instance.Level6 = false;
        SceneManager.LoadScene(0);
    }
    void Replay()
    {
        GameManager.Instance.Level1 = true;
        GameManager.Instance.Level2 = false;
        GameManager.Instance.Level3 = false;
        GameManager.Instance.Level4 = false;
        GameManager.Instance.Level5 = false;
        GameManager.Instance.Level6 = false;
        SceneManager.LoadScene(1);
    }
    /// <summary>
    /// Forwards to TsAdsManager.RateUs, as MainMenu.Rate does.
    /// </summary>
    void Rate()
    {
        TsAdsManager.RateUs();
    }
    // Update is called once per frame
    void Update () {
	
	}
}
