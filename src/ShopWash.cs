using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Shop controller. The large items go onto their outlines, then the soap scrubs Dust1 to Dust3 and
/// the brush cleans Dust4 to Dust6, each stage gated by a child count and a run-once flag.
/// </summary>
public class ShopWash : MonoBehaviour
{
    public bool items;
    public bool soap;
    public bool brush;
    public List<int> arrows = new List<int>();
    // Use this for initialization
    void Start()
    {
        TsAdsManager.InitializeAdmobInterstitial();
        items = true;
        soap = true;
        brush = true;
        GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        // Arrow0 to Arrow2 point at the dusts of the tool in hand; DragShop shows the ones still
        // listed in arrows.
        for (int i = 0; i <= 2; i++)
        {
            GameObject.Find("Arrow" + i).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            iTween.ScaleTo(GameObject.Find("Arrow" + i), iTween.Hash("x", 0.5965461f, "y", 0.4942859f, "time", 1, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.loop));
        }
        for (int i = 1; i <= 6; i++)
        {
            GameObject.Find("SmallItem" + i).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            GameObject.Find("LrgItem" + i).AddComponent<DragShop>();
            GameObject.Find("LrgItem" + i).AddComponent<ScaleBtnEffect>();
        }
    }
    void SoapD()
    {
        GameObject.Find("Soap").AddComponent<DragShop>();
    }
    void BrushD()
    {
        GameObject.Find("Brush").AddComponent<DragShop>();
    }
    // Update is called once per frame
    void Update()
    {
        // The six items snapped into their outlines are the children of Bg.
        if (GameObject.Find("Bg").transform.childCount == 6 && items)
        {
            GameObject.Find("Task").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Task" + Random.Range(1, 4)).GetComponent<AudioSource>().Play();
            for (int i = 0; i <= 2; i++)
                arrows.Add(i);
            GameManager.Instance.soapDes1 = true;
            GameManager.Instance.soapDes2 = true;
            GameManager.Instance.soapDes3 = true;
            iTween.MoveTo(GameObject.Find("Soap"), iTween.Hash("x", -4.2f, "y", -1.2f, "time", 1f, "delay", 0f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "SoapD", "oncompletetarget", this.gameObject));
            items = false;
        }
        if (GameObject.Find("DD").transform.childCount == 3 && soap)
        {
            GameObject.Find("Soap").GetComponent<AudioSource>().Stop();
            GameObject.Find("Bubble").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("Task").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Task" + Random.Range(1, 4)).GetComponent<AudioSource>().Play();
            Destroy(GameObject.Find("Soap").GetComponent<DragShop>());
            Destroy(GameObject.Find("Soap").GetComponent<BoxCollider>());
            iTween.MoveTo(GameObject.Find("Soap"), iTween.Hash("x", -6f, "y", -1.2f, "time", 1f, "delay", 0f, "easetype", iTween.EaseType.easeInElastic));
            // Arrow0 to Arrow2 move just above the brush's dusts Dust4 to Dust6.
            for (int i = 0; i <= 2; i++)
            {
                arrows.Add(i);
                GameObject.Find("Arrow" + i).transform.position = GameObject.Find("Dust" + (i + 4)).transform.position + new Vector3(0, 0.5f, 0);
            }
            iTween.MoveTo(GameObject.Find("Brush"), iTween.Hash("x", -4.2f, "y", -2.4f, "time", 1f, "delay", 1f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "BrushD", "oncompletetarget", this.gameObject));
            soap = false;
        }
        if (GameObject.Find("DD").transform.childCount == 6 && brush)
        {
            GameObject.Find("Brush").GetComponent<AudioSource>().Stop();
            GameObject.Find("Task").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Task" + Random.Range(1, 4)).GetComponent<AudioSource>().Play();
            Destroy(GameObject.Find("Brush").GetComponent<DragShop>());
            Destroy(GameObject.Find("Brush").GetComponent<BoxCollider>());
            iTween.MoveTo(GameObject.Find("Brush"), iTween.Hash("x", -6f, "y", -2.4f, "time", 1f, "delay", 0f, "easetype", iTween.EaseType.easeInElastic, "oncomplete", "NextBtn", "oncompletetarget", this.gameObject));
            brush = false;
        }
    }
    /// <summary>
    /// Shows the hint arrow at the outline of the item in hand; DragShop hides it again.
    /// </summary>
    public void downArrow(float x, float y)
    {
        GameObject.Find("Arrow").transform.position = new Vector3(x, y, 0);
        GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
    }
    void NextBtn()
    {
        iTween.MoveTo(GameObject.Find("NextBtn"), iTween.Hash("x", 4.214601f, "y", 0.5290223f, "time", 0.5f, "delay", 0.7f, "easetype", iTween.EaseType.easeOutElastic));
    }
    void nextScene()
    {
        GameManager.Instance.Level5 = true;
        SceneManager.LoadScene(1);
    }
    public void up()
    {
        GameObject.Find("Up" + Random.Range(1, 4)).GetComponent<AudioSource>().Play();
    }
    public void down()
    {
        GameObject.Find("Down" + Random.Range(1, 3)).GetComponent<AudioSource>().Play();
    }
}
