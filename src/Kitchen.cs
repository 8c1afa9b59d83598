/*
 * Runs the kitchen cleanup as a staged sequence like FirstRoom's, but with DragKitchen and the
 * Kwrap and Kobj tags. Start hides eight arrows and the DoorSet sprites and moves Baskit in; that
 * tween's oncomplete, WrapersD, makes the wrappers draggable. Update polls child counts: nine in
 * Baskit starts Baskit2, eight in Baskit2 brings in the eight doors, eight under Bg brings the
 * brush, and eight under DD sends the brush away and shows NextBtn. Each branch clears its bool,
 * and the next stage is launched through iTween oncomplete callbacks.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using TouchScript.Gestures.TransformGestures;
using Random = UnityEngine.Random;

public class Kitchen : MonoBehaviour
{
    public GameObject[] Wrap;
    public GameObject[] objct;
    public bool wraps;
    public bool objs;
    public bool doors;
    public bool AllDusts;
    /// <summary>
    /// Holds the arrow suffixes. Start adds 0 to 7, giving eight entries for Arrow0 to Arrow7.
    /// </summary>
    public List<int> arrow = new List<int>();
    // Use this for initialization
    void Start()
    {
        TsAdsManager.InitializeAdmobInterstitial();
        wraps = true;
        objs = true;
        doors = true;
        AllDusts = true;
        arrow.Add(0);
        arrow.Add(1);
        arrow.Add(2);
        arrow.Add(3);
        arrow.Add(4);
        arrow.Add(5);
        arrow.Add(6);
        arrow.Add(7);
        // Each arrow is hidden with alpha 0 and given a looping scale tween.
        for (int i=0;i<arrow.Count;i++)
        {
            
            GameObject.Find("Arrow" + arrow[i]).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            iTween.ScaleTo(GameObject.Find("Arrow" + arrow[i]), iTween.Hash("x", 0.5965461f, "y", 0.4942859f, "time", 1, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.loop));
        }
          // DoorSet1 to DoorSet8 start fully transparent.
          for (int i = 1; i <= 8; i++)
        GameObject.Find("DoorSet" + i).GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
        // Unlike FirstRoom, Start moves Baskit in here. Wrappers become draggable only when this
        // tween ends, after its 0.2 s delay and 1 s move.
        iTween.MoveTo(GameObject.Find("Baskit"), iTween.Hash("x", -3.805128f, "y", -2.85f, "time", 1f, "delay", 0.2f, "easetype", iTween.EaseType.linear, "oncomplete", "WrapersD", "oncompletetarget", this.gameObject));

    }
    void WrapersD()
    {
        // Kwrap objects get DragKitchen rather than Drag.
        Wrap = GameObject.FindGameObjectsWithTag("Kwrap");

        foreach (GameObject W in Wrap)
        {
            W.AddComponent<DragKitchen>();
            W.AddComponent<ScaleBtnEffect>();
        }
    }
    void Baskit2M()
    {
        Debug.Log("y");
        iTween.MoveTo(GameObject.Find("Baskit2"), iTween.Hash("x", -3.038368f, "y", -2.345598f, "time", 1f, "delay", 0.2f, "easetype", iTween.EaseType.linear, "oncomplete", "ObjectsD", "oncompletetarget", this.gameObject));

    }
    void ObjectsD()
    {
        // Baskit2 is frozen here and freed again in Update before it leaves.
        GameObject.Find("Baskit2").GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
        objct = GameObject.FindGameObjectsWithTag("Kobj");

        foreach (GameObject O in objct)
        {
            O.AddComponent<DragKitchen>();
            O.AddComponent<ScaleBtnEffect>();
        }
    }
    void DoorsM()
    {
        // The doors land on y -2.12 with delays of 0.1 to 0.8 s. Their x targets are not in index
        // order; for example, Door6 goes furthest right, to 3.187596.
        iTween.MoveTo(GameObject.Find("Door1"), iTween.Hash("x", -2.11176f, "y", -2.12f, "time", 1f, "delay", 0.1f, "easetype", iTween.EaseType.easeOutElastic));
        iTween.MoveTo(GameObject.Find("Door2"), iTween.Hash("x", -2.865596f, "y", -2.12f, "time", 1f, "delay", 0.2f, "easetype", iTween.EaseType.easeOutElastic));
        iTween.MoveTo(GameObject.Find("Door3"), iTween.Hash("x", -1.338416f, "y", -2.12f, "time", 1f, "delay", 0.3f, "easetype", iTween.EaseType.easeOutElastic));
        iTween.MoveTo(GameObject.Find("Door4"), iTween.Hash("x", -0.5230936f, "y", -2.12f, "time", 1f, "delay", 0.4f, "easetype", iTween.EaseType.easeOutElastic));
        iTween.MoveTo(GameObject.Find("Door5"), iTween.Hash("x", 0.3678042f, "y", -2.12f, "time", 1f, "delay", 0.5f, "easetype", iTween.EaseType.easeOutElastic));
        iTween.MoveTo(GameObject.Find("Door6"), iTween.Hash("x", 3.187596f, "y", -2.12f, "time", 1f, "delay", 0.6f, "easetype", iTween.EaseType.easeOutElastic));
        iTween.MoveTo(GameObject.Find("Door7"), iTween.Hash("x", 1.261922f, "y", -2.12f, "time", 1f, "delay", 0.7f, "easetype", iTween.EaseType.easeOutElastic));
        // Only Door8 has oncomplete, so DoorsD runs once, when the last door lands, 1.8 s after
        // DoorsM starts.
        iTween.MoveTo(GameObject.Find("Door8"), iTween.Hash("x", 2.072924f, "y", -2.12f, "time", 1f, "delay", 0.8f, "easetype", iTween.EaseType.easeOutElastic,"oncomplete","DoorsD","oncompletetarget",this.gameObject));
    }
    void DoorsD()
    {
        for (int i = 1; i <= 8; i++)
        {
            // Find runs for each door. It returns null for a missing or inactive door, and
            // AddComponent would then throw.
            GameObject.Find("Door" + i).AddComponent<DragKitchen>();
            GameObject.Find("Door" + i).AddComponent<ScaleBtnEffect>();
        }
    }

    /// <summary>
    /// Runs when the brush finishes moving in. Unlike FirstRoom's BrushD, it sets no brush flags.
    /// </summary>
    void BrushD()
    {
        GameObject.Find("Brush").AddComponent<DragKitchen>();
    }
    // Update is called once per frame
    void Update()
    {
        // Nine children in Baskit end the wrapper stage. The wraps flag stops the branch from
        // repeating while the count stays at 9.
        if (GameObject.Find("Baskit").transform.childCount == 9 && wraps)
        {
            GameObject.Find("Task").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Task" + Random.Range(1, 4)).GetComponent<AudioSource>().Play();
            Debug.Log("Don");
            iTween.MoveTo(GameObject.Find("Baskit"), iTween.Hash("x", -3.805128f, "y", -4.27f, "time", 1f, "delay", 0.2f, "easetype", iTween.EaseType.easeInElastic, "oncomplete", "Baskit2M", "oncompletetarget", this.gameObject));
            wraps = false;
        }
        if (GameObject.Find("Baskit2").transform.childCount == 8 && objs)
        {
            GameObject.Find("Task").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Task" + Random.Range(1, 4)).GetComponent<AudioSource>().Play();
            Debug.Log("Don");
            GameObject.Find("Baskit2").GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
            // Baskit2 leaves to y -4.52307, and DoorsM then brings the doors in.
            iTween.MoveTo(GameObject.Find("Baskit2"), iTween.Hash("x", -3.704233f, "y", -4.52307f, "time", 1f, "delay", 0.2f, "easetype", iTween.EaseType.easeInElastic, "oncomplete", "DoorsM", "oncompletetarget", this.gameObject));
            objs = false;
        }

        // The count under Bg is checked every frame, but the doors flag lets the brush move in
        // only once.
        if (GameObject.Find("Bg").transform.childCount == 8)
        {
           
            if (doors)
            {
                GameObject.Find("Task").GetComponent<ParticleSystem>().Play();
                GameObject.Find("Task" + Random.Range(1, 4)).GetComponent<AudioSource>().Play();
                iTween.MoveTo(GameObject.Find("Brush"), iTween.Hash("x", -3.26f, "y", -2.579501f, "time", 1f, "delay", 0f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "BrushD", "oncompletetarget", this.gameObject));
                doors = false;
            }
            
        }

        // Eight children under DD finish the dusting. The brush sound stops, and DragKitchen and
        // BoxCollider are removed so the brush cannot be dragged again. The brush then slides left
        // to x -5.69 before NextBtn is called.
        if(GameObject.Find("DD").transform.childCount ==8 && AllDusts)
        { GameObject.Find("Brush").GetComponent<AudioSource>().Stop();
            GameObject.Find("Task").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Task" + Random.Range(1, 4)).GetComponent<AudioSource>().Play();
            Destroy(GameObject.Find("Brush").GetComponent<DragKitchen>());
            Destroy(GameObject.Find("Brush").GetComponent<BoxCollider>());
            iTween.MoveTo(GameObject.Find("Brush"), iTween.Hash("x", -5.69f, "y", -2.579501f, "time", 1f, "delay", 0f, "easetype", iTween.EaseType.easeInElastic,"oncomplete","NextBtn","oncompletetarget",this.gameObject));
            AllDusts = false;
        }

    }
    void NextBtn()
    {
        iTween.MoveTo(GameObject.Find("NextBtn"), iTween.Hash("x", 4.214601f, "y", 0.5290223f, "time", 0.5f, "delay", 0.7f, "easetype", iTween.EaseType.easeOutElastic));
    }
    void nextScene()
    {
        // The kitchen is level 3, so Level4 opens the next box. Scene 1 decides which boxes open
        // from these flags.
        GameManager.Instance.Level4 = true;
        SceneManager.LoadScene(1);
    }
    public void up()
    {
        // Int Random.Range excludes its maximum, so up plays Up1 to Up3 and down plays Down1 or
        // Down2.
        GameObject.Find("Up" + Random.Range(1, 4)).GetComponent<AudioSource>().Play();
    }
    public void down()
    {
        GameObject.Find("Down" + Random.Range(1, 3)).GetComponent<AudioSource>().Play();
    }
}
