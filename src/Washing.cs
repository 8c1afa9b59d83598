using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Laundry controller, on the washing machine, whose trigger box is its door. The dirty clothes go
/// in, the detergent goes on top, the machine washes, and the clean clothes go one at a time into
/// the basket.
/// </summary>
public class Washing : MonoBehaviour
{
    public GameObject[] Dirty;
    // Use this for initialization
    void Start()
    {
        TsAdsManager.InitializeAdmobInterstitial();
        GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameManager.Instance.cloths = 1;
        GameManager.Instance.cloth = false;
        GameManager.Instance.clothStop = false;
        Dirty = GameObject.FindGameObjectsWithTag("Dirty");

        foreach (GameObject D in Dirty)
        {
            D.AddComponent<DragWashing>();
            D.AddComponent<ScaleBtnEffect>();
        }
    }
    /// <summary>
    /// Catches a dirty item at the door as CollisionScript catches one in a basket; the last one in
    /// makes the detergent draggable.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Dirty")
        {
            Destroy(other.GetComponent<DragWashing>());
            Destroy(other.GetComponent<BoxCollider>());
            other.transform.parent = this.transform;
            other.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

            if (transform.childCount == Dirty.Length)
            {
                GameObject.Find("Task").GetComponent<ParticleSystem>().Play();
                GameObject.Find("Task" + Random.Range(1, 4)).GetComponent<AudioSource>().Play();
                GameObject.Find("Surf").AddComponent<DragWashing>();
            }
        }
    }
    /// <summary>
    /// The detergent landed on top: the machine tilts and shakes back while it washes.
    /// </summary>
    public void SurfR()
    {
        GameObject.Find("Task").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Task" + Random.Range(1, 4)).GetComponent<AudioSource>().Play();
        transform.Rotate(new Vector3(0, 0, 10));
        iTween.RotateTo(gameObject, iTween.Hash("z", 0f, "time", 1.5f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "ClothsOut", "oncompletetarget", this.gameObject));
    }
    /// <summary>
    /// The clean clothes, one for each dirty item, come out of the door into a row on the floor.
    /// </summary>
    void ClothsOut()
    {
        GameManager.Instance.cloth = true;
        int n = Dirty.Length;
        for (int i = 1; i < n; i++)
            iTween.MoveTo(GameObject.Find("Cloth" + i), iTween.Hash("x", 0.2f - 1.1f * i, "y", -2.4f, "time", 0.5f, "delay", 0.1f * i, "easetype", iTween.EaseType.easeOutElastic));
        // Only the last cloth, whose delay is the longest, calls ClothD, so Cloth1 is dragged from
        // where it came to rest.
        iTween.MoveTo(GameObject.Find("Cloth" + n), iTween.Hash("x", 0.2f - 1.1f * n, "y", -2.4f, "time", 0.5f, "delay", 0.1f * n, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "ClothD", "oncompletetarget", this.gameObject));
    }
    void ClothD()
    {
        GameObject.Find("Cloth1").AddComponent<DragWashing>();
        GameObject.Find("Cloth1").AddComponent<ScaleBtnEffect>();
    }
    /// <summary>
    /// The cloth in hand landed: it goes into the basket and the next one can be dragged.
    /// </summary>
    public void ClothsSet()
    {
        GameObject.Find("Cloth" + GameManager.Instance.cloths).transform.position = new Vector3(2.91798f, -2.5f, 0);
        GameManager.Instance.cloths++;

        if (GameManager.Instance.cloths <= Dirty.Length)
        {
            GameObject.Find("Cloth" + GameManager.Instance.cloths).AddComponent<DragWashing>();
            GameObject.Find("Cloth" + GameManager.Instance.cloths).AddComponent<ScaleBtnEffect>();
        }
        else if (!GameManager.Instance.clothStop)
        {
            GameManager.Instance.clothStop = true;
            GameManager.Instance.cloth = false;
            GameObject.Find("Task").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Task" + Random.Range(1, 4)).GetComponent<AudioSource>().Play();
            iTween.MoveTo(GameObject.Find("NextBtn"), iTween.Hash("x", 4.214601f, "y", 0.5290223f, "time", 0.5f, "delay", 0.7f, "easetype", iTween.EaseType.easeOutElastic));
        }
    }
    /// <summary>
    /// Shows the hint arrow at (x, y); DragWashing hides it again.
    /// </summary>
    public void downArrow(float x, float y)
    {
        GameObject.Find("Arrow").transform.position = new Vector3(x, y, 0);
        GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
    }
    void nextScene()
    {
        GameManager.Instance.Level6 = true;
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
