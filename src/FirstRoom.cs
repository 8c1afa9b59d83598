/*
 * Runs a cleanup room as a chain of stages: wrappers go into Baskit, objects go into Baskit2, the
 * brush clears the dust, and then NextBtn appears. Update polls the child counts of Baskit,
 * Baskit2 and AllDusts; each target count fires its stage once and clears the matching bool. The
 * next stage is started through iTween oncomplete callbacks (Baskit2M, ObjectsD, BrushM, BrushD,
 * NextBtn). Dragging is enabled per stage by adding Drag and ScaleBtnEffect to that stage's
 * objects at runtime.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using TouchScript.Gestures.TransformGestures;


public class FirstRoom : MonoBehaviour {
    /// <summary>
    /// Wraprs fills this from the wraper tag, which replaces any values set in the Inspector.
    /// </summary>
    public GameObject[] Wrap;
    public GameObject[] objct;
    /// <summary>
    /// Start sets these to true. Each one is cleared by its Update branch, so that branch runs only
    /// once.
    /// </summary>
    public bool WraperAll;
    public bool ObjectAll;
    public bool DustsAll;
    // Use this for initialization
    void Start () {
        TsAdsManager.InitializeAdmobInterstitial();
        ObjectAll=true;
        WraperAll=true;
        DustsAll=true;

        Debug.Log(WraperAll);
        // Arrow1 to Arrow7 are made fully transparent and given a looping scale tween, so the
        // pulse is invisible while alpha is 0.
        for (int i = 1; i <= 7; i++)
        {
            GameObject.Find("Arrow" + i).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            iTween.ScaleTo(GameObject.Find("Arrow" + i), iTween.Hash("x", 0.5965461f, "y", 0.4942859f, "time", 1, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.loop));
        }
        // Wrappers get Drag only after Wraprs waits 0.5 s, so they cannot be dragged in the first
        // half second.
        StartCoroutine(Wraprs());
    }
    IEnumerator Wraprs()
    {
        yield return new WaitForSeconds(0.5f);
        Debug.Log("1234");
        Wrap = GameObject.FindGameObjectsWithTag("wraper");
       
        foreach (GameObject W in Wrap)
        {
            W.AddComponent<Drag>();
            W.AddComponent<ScaleBtnEffect>();
        }
    }
    void Baskit2M()
    {
        Debug.Log("y");
        // When Baskit2 arrives, ObjectsD runs and makes this basket's objects draggable.
        iTween.MoveTo(GameObject.Find("Baskit2"), iTween.Hash("x", -3.583171f, "y", -1.54785f, "time", 1f,"delay",0.2f, "easetype", iTween.EaseType.linear, "oncomplete", "ObjectsD", "oncompletetarget", this.gameObject));

    }
    void ObjectsD()
    {
        // Freezes Baskit2's Rigidbody while it waits for objects. The Update branch for Baskit2
        // sets the constraints back to None before moving the basket away.
        GameObject.Find("Baskit2").GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll; 
        objct = GameObject.FindGameObjectsWithTag("obj");

        foreach (GameObject O in objct)
        {
            O.AddComponent<Drag>();
            O.AddComponent<ScaleBtnEffect>();
        }
    }
    void BrushM()
    {
        iTween.MoveTo(GameObject.Find("Brush"), iTween.Hash("x", -2.315612f, "y", -2.417537f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic,"oncomplete", "BrushD", "oncompletetarget", this.gameObject));
    }
    void BrushD()
    {
        // Sets brush1 to brush7 together before the brush becomes draggable.
        GameManager.Instance.brush1 = true;
        GameManager.Instance.brush2 = true;
        GameManager.Instance.brush3 = true;
        GameManager.Instance.brush4 = true;
        GameManager.Instance.brush5 = true;
        GameManager.Instance.brush6 = true;
        GameManager.Instance.brush7 = true;
        GameObject.Find("Brush").AddComponent<Drag>();
    }

    // Update is called once per frame
    void Update () {
        // Nine children in Baskit end the wrapper stage. Clearing the flag stops later frames from
        // restarting the tween while the count stays at 9.
        if(GameObject.Find("Baskit").transform.childCount == 9&&WraperAll)
        {
            GameObject.Find("Task").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Task" + Random.Range(1, 4)).GetComponent<AudioSource>().Play();
            Debug.Log("Don");
            iTween.MoveTo(GameObject.Find("Baskit"), iTween.Hash("x", -3.805128f, "y", -4.27f, "time", 1f, "delay", 0.2f, "easetype", iTween.EaseType.easeInElastic, "oncomplete", "Baskit2M", "oncompletetarget", this.gameObject));
            WraperAll = false;
        }
        // Eight children in Baskit2 end the object stage, and the oncomplete BrushM then brings
        // the brush in.
        if(GameObject.Find("Baskit2").transform.childCount == 8 && ObjectAll)
        {
            GameObject.Find("Task").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Task" + Random.Range(1, 4)).GetComponent<AudioSource>().Play();
            Debug.Log("Don");
            GameObject.Find("Baskit2").GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
            iTween.MoveTo(GameObject.Find("Baskit2"), iTween.Hash("x", -6.64f, "y", -1.54785f, "time", 1f, "delay", 0.2f, "easetype", iTween.EaseType.easeInElastic, "oncomplete", "BrushM", "oncompletetarget", this.gameObject));
            ObjectAll = false;
        }
        // Seven children under AllDusts end the dust stage. The brush loses Drag and its
        // BoxCollider, so it can no longer be dragged; it then slides down and calls NextBtn.
        if(GameObject.Find("AllDusts").transform.childCount==7&&DustsAll)
        {
            GameObject.Find("Brush").GetComponent<AudioSource>().Stop();
            GameObject.Find("Task").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Task" + Random.Range(1, 4)).GetComponent<AudioSource>().Play();
            Debug.Log("Don");
            Destroy(GameObject.Find("Brush").GetComponent<Drag>());
            Destroy(GameObject.Find("Brush").GetComponent<BoxCollider>());
            iTween.MoveTo(GameObject.Find("Brush"), iTween.Hash("x", -2.315612f, "y", -3.87f, "time", 1f, "easetype", iTween.EaseType.easeInElastic, "oncomplete", "NextBtn", "oncompletetarget", this.gameObject));
            DustsAll = false;
        }
    }
    void NextBtn()
    {
        iTween.MoveTo(GameObject.Find("NextBtn"), iTween.Hash("x", 4.214601f, "y", 0.5290223f, "time", 0.5f, "delay", 0.7f, "easetype", iTween.EaseType.easeOutElastic)); 
    }
    void nextScene()
    {
        // Marks Level2 as open and returns to build index 1.
        GameManager.Instance.Level2 = true;
        SceneManager.LoadScene(1);
    }
    public void up()
    {
        // Int Random.Range excludes its maximum, so up picks Up1 to Up3 and down picks Down1 or
        // Down2.
        GameObject.Find("Up" + Random.Range(1, 4)).GetComponent<AudioSource>().Play();
    }
    public void down()
    {
        GameObject.Find("Down" + Random.Range(1, 3)).GetComponent<AudioSource>().Play();
    }
}
