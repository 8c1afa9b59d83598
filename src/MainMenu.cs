/*
 * Starts the main menu. While b_IsFirstTime is false, it sets the flag and hands over to
 * Logo.StartLogo; otherwise it places MainMenu at the origin and runs the title and button
 * slide-ins. Play sets the level flags so that only Level1 is true, then loads build index 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour {
    // Use this for initialization
    void Start () {
        Screen.fullScreen = false;
        // Setting the flag before StartLogo means later Starts skip the logo for as long as
        // GameManager keeps the value.
        if (!GameManager.Instance.b_IsFirstTime)
        {
            GameManager.Instance.b_IsFirstTime = true;

            GameObject.Find("LogoObject").GetComponent<Logo>().StartLogo();
        }
        else
        {
            GameObject.Find("MainMenu").transform.position = new Vector2(0, 0);
            StartMenuObjects();
        }
    }

    public void StartMenuObjects()
    {
        // ButtonsM runs as oncomplete once the title lands.
        iTween.MoveTo(GameObject.Find("Title"), iTween.Hash("x", -2.91f, "y", 0.55f, "time", 0.5f, "delay", 0.5f, "easetype", iTween.EaseType.easeOutElastic,"oncomplete","ButtonsM","oncompletetarget",this.gameObject));
    }
    void ButtonsM()
    {
        iTween.MoveTo(GameObject.Find("PlayBtn"), iTween.Hash("x", -0.6921786f, "y", -0.4f, "time", 0.5f, "delay", 0.0f, "easetype", iTween.EaseType.easeOutElastic));
        iTween.MoveTo(GameObject.Find("RateBtn"), iTween.Hash("x", -0.6921786f, "y", -1.27f, "time", 0.5f, "delay", 0.1f, "easetype", iTween.EaseType.easeOutElastic));
    }
    void Play()
    {
        GameManager.Instance.Level1 = true;
        GameManager.Instance.Level2 = false;
        GameManager.Instance.Level3 = false;
        GameManager.Instance.Level4 = false;
        GameManager.Instance.Level5 = false;
        GameManager.Instance.Level6 = false;
        SceneManager.LoadScene(1);
    }
    void Rate()
    {
        print("Rate");
        TsAdsManager.RateUs();
    }
    // Update is called once per frame
    void Update () {
        // Reapplies the landscape-left orientation on every frame.
        Screen.orientation = ScreenOrientation.LandscapeLeft;
    }
}
