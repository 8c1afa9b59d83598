using UnityEngine;

/// <summary>
/// Logo played on the first visit to the menu: it grows in, holds, shrinks away and then brings the
/// menu in. The scene keeps it at scale 0 until StartLogo.
/// </summary>
public class Logo : MonoBehaviour {
    public void StartLogo()
    {
        iTween.ScaleTo(gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "HideLogo", "oncompletetarget", this.gameObject));
    }
    void HideLogo()
    {
        iTween.ScaleTo(gameObject, iTween.Hash("x", 0f, "y", 0f, "time", 0.5f, "delay", 0.5f, "easetype", iTween.EaseType.easeInElastic, "oncomplete", "ShowMenu", "oncompletetarget", this.gameObject));
    }
    void ShowMenu()
    {
        // Reveals the menu as MainMenu does when there is no logo.
        GameObject.Find("MainMenu").transform.position = new Vector2(0, 0);
        GameObject.Find("MainMenu").GetComponent<MainMenu>().StartMenuObjects();
    }
}
