/*
 * Makes a bathroom object draggable and picks its task from the object's name, reporting every
 * press and release to the BathRoom object. ItemS1 to ItemS6 are dragged onto matching Item
 * targets and lock in place when close enough. Brush, Soap and Viper play sounds, and Brush and
 * Soap fade dust areas through the Brush and Soap methods. BathRoom.arrow holds the numbers of
 * areas still dirty: press shows and release hides ArrowN for each entry, and both helpers remove
 * an entry once its dust is gone. Soap also clears GameManager's bathSoap flags, which gate its
 * areas in OnMouseDrag, while Flag1, Flag2 and Vpos limit soap work to frames after movement.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

[RequireComponent(typeof(BoxCollider))]
public class DragBath : MonoBehaviour {
    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;
    private Vector3 screenPoint;
    private Vector3 offset;    
    private Vector3 Vpos;
    public Vector3 MyPosition;
    private int Flag1 = 0;
    private int Flag2 = 0;
    /// <summary>
    /// counter numbers the bubble clones; Flagb counts soap steps across all areas so that every
    /// eighth step spawns a bubble.
    /// </summary>
    public int counter;
    private int Counter = 0;
    private int Flagb = 0;
    public int Sort;
    public int clr; 

    void Start()
    {
        // MyPosition and Sort are the rest position and draw order that OnMouseUp restores.
        MyPosition = this.transform.localPosition;
        Sort = this.GetComponent<tk2dSprite>().SortingOrder;
    }

    void OnMouseDown()
    {
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

        // There is no scene check here, so a BathRoom object must exist wherever this component is
        // used.
        GameObject.Find("BathRoom").GetComponent<BathRoom>().down();

        for (int i = 1; i <= 6; i++)
        {
            if (gameObject.transform.name == ("ItemS" + i))
            {
                // The matching Item target is shown at about half alpha as a hint of where to
                // drop; OnMouseUp hides it again.
                GameObject.Find("Item" + i).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0.48235294f);
                gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
                Destroy(gameObject.GetComponent<ScaleBtnEffect>());
                iTween.Stop(gameObject);
                gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
            }
        }

        if (gameObject.transform.name == "Brush" || gameObject.transform.name == "Soap")
        {
            // Only areas still listed in BathRoom.arrow get their arrow shown, so cleaned ones
            // stay hidden.
            for (int i = 0; i < GameObject.Find("BathRoom").GetComponent<BathRoom>().arrow.Count; i++)
            {
                GameObject.Find("Arrow" + GameObject.Find("BathRoom").GetComponent<BathRoom>().arrow[i]).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            }
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
        }

        if (gameObject.transform.name == "Brush")
        {
            gameObject.GetComponent<AudioSource>().Play();
        }

        if(gameObject.transform.name == "Soap")
        {
            GameObject.Find("Bubble").GetComponent<ParticleSystem>().Play();
            gameObject.GetComponent<AudioSource>().Play();
        }

        if(gameObject.transform.name == "Viper")
        {
            gameObject.GetComponent<AudioSource>().Play();
        }

        if ((ActionDownEvent != null))
        {
            ActionDownEvent();
        }
    }

    void OnMouseDrag()
    {

        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;

        gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0f);

        // Vpos is recorded on the frame after each reset; a later frame at a different position
        // resets both flags. Soap acts only while Flag2 is 0, so it scrubs at most once per
        // detected move: frame A moves and resets, and Soap runs and sets Flag2; frame B
        // re-records Vpos and Soap is skipped even if the cursor moved; frame C moves again and
        // Soap runs. Holding still stops scrubbing. Vector3 comparison is approximate, so tiny
        // moves count as none.
        if (Flag1 == 0)
        {
            Vpos = this.transform.position;
            Flag1 = 1;
        }

        if(Vpos != this.transform.position)
        {
            Flag1 = 0;
            Flag2 = 0;
        }

        for (int i = 1; i <= 6; i++)
        {
            if (gameObject.transform.name == ("ItemS" + i))
            {
                // The item locks in once its pivot is within 0.5 of the target's in both x and y,
                // a 1 by 1 square around the target.
                if (GameObject.Find("ItemS" + i).transform.position.x > GameObject.Find("Item" + i).transform.position.x - 0.5f)
                {
                    if (GameObject.Find("ItemS" + i).transform.position.y > GameObject.Find("Item" + i).transform.position.y - 0.5f)
                    {
                        if (GameObject.Find("ItemS" + i).transform.position.x < GameObject.Find("Item" + i).transform.position.x + 0.5f)
                        {
                            if (GameObject.Find("ItemS" + i).transform.position.y < GameObject.Find("Item" + i).transform.position.y + 0.5f)
                            {
                                // Removing this component and its collider ends dragging for good.
                                // Because the component is gone, its OnMouseUp no longer runs,
                                // which leaves the target at full alpha instead of hiding it.
                                // Destroy is deferred, so the rest of this frame's handler still
                                // runs.
                                Destroy(gameObject.GetComponent<DragBath>());
                                Destroy(gameObject.GetComponent<BoxCollider>());
                                gameObject.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                gameObject.transform.parent = GameObject.Find("Bg").transform;
                                GameObject.Find("Item" + i).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                            }
                        }
                    }
                }
            }
        }

        if (gameObject.transform.name == "Brush")
        {
            // Brush areas use Clr 0 to 7 for Arrow0 to Arrow7 and for the BathRoom.arrow entries;
            // they have no GameManager flag, so a cleaned area is tracked only through that list.
            Brush(-1.46f, -1.8f, -0.77f, -0.53f, "WDust1", 0);
            Brush(0.069f, -0.361f, 1.122f, 0.359f, "WDust2", 1);
            Brush(3.112f, -1.843f, 3.651f, -0.887f, "WDust3", 2);
            Brush(-0.721f, -1.514f, 0.105f, -0.924f, "WDust4", 3);
            Brush(3.318f, -2.776f, 4.341f, -2.228f, "WDust5", 4);
            Brush(3.919f, -2.148f, 4.629f, -0.963f, "WDust6", 5);
            Brush(-1.901f, -0.569f, -0.233f, 0.13f, "WDust7", 6);
            Brush(0.465f, -1.286f, 2.803f, -0.717f, "WDust8", 7);
        }

        if(gameObject.transform.name == "Soap")
        {
            // A soap area is tested only while its bathSoap flag is true, and Soap clears that
            // flag when the dust is gone, so later drags skip the area. curPosition equals the
            // object's new position and is where bubbles spawn.
            if(GameManager.Instance.bathSoap1 == true)
            {
                Soap(-0.84f, -2.668f, 0.285f, -1.813f, "Dust1", "Bubbles", curPosition, 0);
            }
            
            if (GameManager.Instance.bathSoap2 == true)
            {
                Soap(0.361f, -3.165f, 1.994f, -2.216f, "Dust2", "Bubbles", curPosition, 1);
            }
                
            if (GameManager.Instance.bathSoap3 == true)
            {
                Soap(2.252f, -3.021f, 2.951f, -2.193f, "Dust3", "Bubbles", curPosition, 2);
            }
            
            if (GameManager.Instance.bathSoap4 == true)
            {
                Soap(-2.091f, -2.998f, -1.309f, -2.178f, "Dust4", "Bubbles", curPosition, 3);
            }
            
        }
        
        if ((ActionMoveEvent != null))
        {
            ActionMoveEvent();
        }
    }

    void OnMouseUp()
    {
        Cursor.visible = true;

        GameObject.Find("BathRoom").GetComponent<BathRoom>().up();

        for (int i = 1; i <= 6; i++)
        {
            if (gameObject.transform.name == ("ItemS" + i))
            {
                gameObject.AddComponent<ScaleBtnEffect>();
                GameObject.Find("Item" + i).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;
                gameObject.transform.localPosition = MyPosition;
            }
        }

        if (gameObject.transform.name == "Brush" || gameObject.transform.name == "Soap")
        {
            // Hides the arrows still in the list; arrows removed from it during the drag were
            // already hidden by Brush or Soap.
            for (int i = 0; i < GameObject.Find("BathRoom").GetComponent<BathRoom>().arrow.Count; i++)
            {
                GameObject.Find("Arrow" + GameObject.Find("BathRoom").GetComponent<BathRoom>().arrow[i]).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            }
            gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;
            gameObject.transform.localPosition = MyPosition;
        }

        if (gameObject.transform.name == "Brush")
        {
                gameObject.GetComponent<AudioSource>().Stop();
        }
                
        if(gameObject.transform.name == "Soap")
        {
            GameObject.Find("Bubble").GetComponent<ParticleSystem>().Stop();
            gameObject.GetComponent<AudioSource>().Stop();
        }

        if (gameObject.transform.name == "Viper")
        {
            // Viper does no scrubbing; it only plays sound while held and returns to its rest
            // position.
            gameObject.transform.localPosition = MyPosition;
            gameObject.GetComponent<AudioSource>().Stop();           
        }
         
        if ((ActionUpEvent != null))
        {
            ActionUpEvent();
        }

    }

    /// <summary>
    /// Uses the same open-rectangle test as Soap, and each frame inside fades the dust by 0.008,
    /// about 125 frames from full alpha. Once alpha is at or below zero, the else branch removes
    /// Clr from the list, hides its arrow and moves the dust under DD. It repeats on later frames
    /// in the area, and removing a number already gone from the list does nothing.
    /// </summary>
    void Brush(float x1, float y1, float x2, float y2, string firstName, int Clr)
    {
        if (gameObject.transform.position.x > x1)
        {
            if (gameObject.transform.position.y > y1)
            {
                if (gameObject.transform.position.x < x2)
                {
                    if (gameObject.transform.position.y < y2)
                    {
                        if (GameObject.Find(firstName).GetComponent<tk2dSprite>().color.a > 0f)
                        {
                            Debug.Log("yses2");
                            GameObject.Find(firstName).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find(firstName).GetComponent<tk2dSprite>().color.a - 0.008f);
                        }
                        else if(GameObject.Find(firstName).GetComponent<tk2dSprite>().color.a < 1f)
                        {
                            GameObject.Find("BathRoom").GetComponent<BathRoom>().arrow.Remove(Clr);
                            GameObject.Find("Arrow" + Clr).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                            GameObject.Find(firstName).transform.parent = GameObject.Find("DD").transform;
                        }
                    }
                }
            }
        }
    }

    void Soap(float x1, float y1, float x2, float y2, string dustName, string bubbles, Vector3 position, int Clr)
    {
        if (gameObject.transform.position.x > x1)
        {
            if (gameObject.transform.position.y > y1)
            {
                if (gameObject.transform.position.x < x2)
                {
                    if (gameObject.transform.position.y < y2)
                    {

                        if (Flag2 == 0)
                        {
                            Flag2 = 1;
                            Debug.Log(counter);

                            // Flagb is tested before it is incremented, so bubbles spawn on steps
                            // 0, 8, 16 and so on. The clone copies the scene object named by
                            // bubbles, gets a new bbl name from counter, and goes under RemBubble.
                            if (Flagb % 8 == 0)
                            {
                                counter++;
                                GameObject goPrefabaInstantiation = Instantiate(GameObject.Find(bubbles), new Vector3(position.x, position.y, 0f), Quaternion.identity);
                                goPrefabaInstantiation.name = "bbl" + counter;
                                GameObject.Find("bbl" + counter).transform.parent = GameObject.Find("RemBubble").transform;
                            }

                            Flagb++;

                            if (GameObject.Find(dustName).GetComponent<tk2dSprite>().color.a > 0f)
                            {
                                // Soap fades by 0.08 per step, ten times the brush rate: from full
                                // alpha it takes 13 steps, since 12 steps leave about 0.04.
                                GameObject.Find(dustName).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find(dustName).GetComponent<tk2dSprite>().color.a - 0.08f);
                            }
                            else if (GameObject.Find(dustName).GetComponent<tk2dSprite>().color.a < 1f)
                            {
                                // Soap's Clr 0 to 3 are the same list entries and Arrow0 to Arrow3
                                // that Brush uses for WDust1 to WDust4, so finishing either tool's
                                // area clears that arrow for both.
                                GameObject.Find("BathRoom").GetComponent<BathRoom>().arrow.Remove(Clr);
                                GameObject.Find("Arrow" + Clr).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                
                                // Clr picks which flag to clear: 0 clears bathSoap1, and so on up
                                // to 3, which clears bathSoap4.
                                if(Clr == 0)
                                {
                                    GameManager.Instance.bathSoap1 = false;
                                }

                                if (Clr == 1)
                                {
                                    GameManager.Instance.bathSoap2 = false;
                                }

                                if (Clr == 2)
                                {
                                    GameManager.Instance.bathSoap3 = false;
                                }

                                if (Clr == 3)
                                {
                                    GameManager.Instance.bathSoap4 = false;
                                }

                                GameObject.Find(dustName).transform.parent = GameObject.Find("DD").transform;
                            }
                        }
                    }
                }
            }
        }
    }
}
