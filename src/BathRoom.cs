using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Bathroom controller. The items go onto their outlines, then the brush cleans the wall dust and
/// the soap scrubs the floor dust, each stage gated by a child count and a run-once flag.
/// </summary>
public class BathRoom : MonoBehaviour
{
    public bool items;
    public bool brush;
    public bool soap;
    public List<int> arrow = new List<int>();
    // Use this for initialization
    void Start()
    {
        TsAdsManager.InitializeAdmobInterstitial();
        items = true;
        brush = true;
        soap = true;
        // Arrow0 to Arrow7 point at the brush's dusts WDust1 to WDust8; DragBath shows the ones
        // still listed in arrow while a tool is held.
        for (int i = 0; i <= 7; i++)
        {
            arrow.Add(i);
            GameObject.Find("Arrow" + i).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            iTween.ScaleTo(GameObject.Find("Arrow" + i), iTween.Hash("x", 0.5965461f, "y", 0.4942859f, "time", 1, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.loop));
        }
        // The outlines stay hidden until their item is held.
        for (int i = 1; i <= 6; i++)
        {
            GameObject.Find("Item" + i).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            GameObject.Find("ItemS" + i).AddComponent<DragBath>();
            GameObject.Find("ItemS" + i).AddComponent<ScaleBtnEffect>();
        }
    }
    void BrushD()
    {
        GameObject.Find("Brush").AddComponent<DragBath>();
    }
    void SoapD()
    {
        GameObject.Find("Soap").AddComponent<DragBath>();
    }
    // Update is called once per frame
    void Update()
    {
        // The six items snapped into their outlines are the children of Bg.
        if (GameObject.Find("Bg").transform.childCount == 6 && items)
        {
            GameObject.Find("Task").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Task" + Random.Range(1, 4)).GetComponent<AudioSource>().Play();
            iTween.MoveTo(GameObject.Find("Brush"), iTween.Hash("x", -4.2f, "y", -2.4f, "time", 1f, "delay", 0f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "BrushD", "oncompletetarget", this.gameObject));
            items = false;
        }
        // The brush's eight wall dusts are under DD; Arrow0 to Arrow3 then move just above the
        // soap's four floor dusts.
        if (GameObject.Find("DD").transform.childCount == 8 && brush)
        {
            GameObject.Find("Brush").GetComponent<AudioSource>().Stop();
            GameObject.Find("Task").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Task" + Random.Range(1, 4)).GetComponent<AudioSource>().Play();
            Destroy(GameObject.Find("Brush").GetComponent<DragBath>());
            Destroy(GameObject.Find("Brush").GetComponent<BoxCollider>());
            iTween.MoveTo(GameObject.Find("Brush"), iTween.Hash("x", -6f, "y", -2.4f, "time", 1f, "delay", 0f, "easetype", iTween.EaseType.easeInElastic));
            for (int i = 0; i <= 3; i++)
            {
                arrow.Add(i);
                GameObject.Find("Arrow" + i).transform.position = GameObject.Find("Dust" + (i + 1)).transform.position + new Vector3(0, 0.5f, 0);
            }
            GameManager.Instance.bathSoap1 = true;
            GameManager.Instance.bathSoap2 = true;
            GameManager.Instance.bathSoap3 = true;
            GameManager.Instance.bathSoap4 = true;
            iTween.MoveTo(GameObject.Find("Soap"), iTween.Hash("x", -4.2f, "y", -1.2f, "time", 1f, "delay", 1f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "SoapD", "oncompletetarget", this.gameObject));
            brush = false;
        }
        if (GameObject.Find("DD").transform.childCount == 12 && soap)
        {
            GameObject.Find("Soap").GetComponent<AudioSource>().Stop();
            GameObject.Find("Bubble").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("Task").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Task" + Random.Range(1, 4)).GetComponent<AudioSource>().Play();
            Destroy(GameObject.Find("Soap").GetComponent<DragBath>());
            Destroy(GameObject.Find("Soap").GetComponent<BoxCollider>());
            iTween.MoveTo(GameObject.Find("Soap"), iTween.Hash("x", -6f, "y", -1.2f, "time", 1f, "delay", 0f, "easetype", iTween.EaseType.easeInElastic, "oncomplete", "NextBtn", "oncompletetarget", this.gameObject));
            soap = false;
        }
    }
    void NextBtn()
    {
        iTween.MoveTo(GameObject.Find("NextBtn"), iTween.Hash("x", 4.214601f, "y", 0.5290223f, "time", 0.5f, "delay", 0.7f, "easetype", iTween.EaseType.easeOutElastic));
    }
    void nextScene()
    {
        GameManager.Instance.Level3 = true;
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
