/*
 * Makes a kitchen object draggable, reports each press and release to the Kitchen component on
 * KitchenWash, and fires the three events last in each handler. Items tagged Kwrap or Kobj are
 * lifted while held and sent back to the position and draw order captured in Start. Door1 to Door8
 * lock onto DoorSet1 to DoorSet8 when dropped close enough. The brush fades eight dust areas and
 * uses Kitchen.arrow as the list of areas still dirty when it shows and hides arrows.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class DragKitchen : MonoBehaviour {
    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;
    private Vector3 screenPoint;
    private Vector3 offset;    
    public Vector3 Pos;
    public int Sort;
    public int no;    

    void Start()
    {
        Pos = this.transform.localPosition;
        Sort = this.GetComponent<tk2dSprite>().SortingOrder;
    }

    void OnMouseDown()
    {
        // OnMouseDrag adds this offset back so the grab point stays under the cursor; screenPoint
        // is never set, so the depth passed is zero.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

        GameObject.Find("KitchenWash").GetComponent<Kitchen>().down();

        if (gameObject.transform.tag == "Kwrap" || gameObject.transform.tag == "Kobj")
        {
            // ScaleBtnEffect and iTween are stopped so nothing rescales the held item; OnMouseUp
            // adds a fresh ScaleBtnEffect.
            Destroy(gameObject.GetComponent<ScaleBtnEffect>());
            iTween.Stop(gameObject);
            gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
        }

        for (int i = 1; i <= 8; i++)
        {
            if (gameObject.transform.name == ("Door" + i))
            {
                // The matching DoorSet is shown at about half alpha as a drop hint and is hidden
                // again in OnMouseUp.
                GameObject.Find("DoorSet" + i).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0.48235294f);
                gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
                Destroy(gameObject.GetComponent<ScaleBtnEffect>());
                iTween.Stop(gameObject);
                gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
            }
        }

        if (gameObject.transform.name == "Brush")
        {
            gameObject.GetComponent<AudioSource>().Play();
            for (int i = 0; i < GameObject.Find("KitchenWash").GetComponent<Kitchen>().arrow.Count; i++)
            {
                GameObject.Find("Arrow" + GameObject.Find("KitchenWash").GetComponent<Kitchen>().arrow[i]).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            }
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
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

        for (int i = 1; i <= 8; i++)
        {
            if (gameObject.transform.name == ("Door" + i))
            {
                // The tolerance is 0.1 each way, a 0.2 by 0.2 square, much tighter than the 0.5
                // used for bath items.
                if (GameObject.Find("Door" + i).transform.position.x > GameObject.Find("DoorSet" + i).transform.position.x - 0.1f)
                {
                    if (GameObject.Find("Door" + i).transform.position.y > GameObject.Find("DoorSet" + i).transform.position.y - 0.1f)
                    {
                        if (GameObject.Find("Door" + i).transform.position.x < GameObject.Find("DoorSet" + i).transform.position.x + 0.1f)
                        {
                            if (GameObject.Find("Door" + i).transform.position.y < GameObject.Find("DoorSet" + i).transform.position.y + 0.1f)
                            {
                                // With this component destroyed, its OnMouseUp no longer runs, so
                                // the DoorSet stays at full alpha instead of being hidden; the
                                // door sprite itself turns invisible and moves under Bg.
                                Destroy(gameObject.GetComponent<DragKitchen>());
                                Destroy(gameObject.GetComponent<BoxCollider>());
                                gameObject.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                gameObject.transform.parent = GameObject.Find("Bg").transform;
                                GameObject.Find("DoorSet" + i).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                            }
                        }
                    }
                }
            }
        }

        // Only the brush cleans. Each number pairs with ArrowN and the Kitchen.arrow entry.
        if (gameObject.transform.name == "Brush")
        {
            Brush(2.25f, -2.62f, 3.31f, -1.89f, "Dust1", 0);
            Brush(1.509f, -1.709f, 2.16f, -1.048f, "Dust2", 1);
            Brush(-0.932f, -1.68f, 0.04f, -1.087f, "Dust3", 2);
            Brush(-1.418f, -2.759f, -0.436f, -2.253f, "Dust4", 3);
            Brush(0.14f, -2.86f, 1.068f, -2.315f, "Dust5", 4);
            Brush(0.816f, 0.609f, 1.744f, 1.056f, "Dust6", 5);
            Brush(3.51f, -0.078f, 4.691f, 0.945f, "Dust7", 6);
            Brush(-4.216f, -0.121f, -2.891f, 0.803f, "Dust8", 7);
        }

        if ((ActionMoveEvent != null))
        {
            ActionMoveEvent();
        }
    }

    void OnMouseUp()
    {
        Cursor.visible = true;

        GameObject.Find("KitchenWash").GetComponent<Kitchen>().up();

        if (gameObject.transform.tag == "Kwrap" || gameObject.transform.tag == "Kobj")
        {
            gameObject.AddComponent<ScaleBtnEffect>();
            gameObject.transform.localPosition = Pos;
            gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;
        }

        // A door that reaches this loop on release was not locked in, so it returns to Pos with
        // its hover effect restored.
        for (int i = 1; i <= 8; i++)
        {
            if (gameObject.transform.name == ("Door" + i))
            {
                gameObject.AddComponent<ScaleBtnEffect>();
                GameObject.Find("DoorSet" + i).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;
                gameObject.transform.localPosition = Pos;
            }
        }

        if (gameObject.transform.name == "Brush")
        {
            gameObject.GetComponent<AudioSource>().Stop();
            // Arrows are hidden from the current list; entries Brush removed during the drag were
            // already hidden there.
            for (int i = 0; i < GameObject.Find("KitchenWash").GetComponent<Kitchen>().arrow.Count; i++)
            {
                GameObject.Find("Arrow" + GameObject.Find("KitchenWash").GetComponent<Kitchen>().arrow[i]).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            }
            gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;
            gameObject.transform.localPosition = Pos;
        }

        if ((ActionUpEvent != null))
        {
            ActionUpEvent();
        }
    }

    /// <summary>
    /// The brush pivot must be strictly inside (x1, x2) by (y1, y2). Example: at (2.8, -2.2) it is
    /// inside the Dust1 area, since 2.25 &lt; 2.8 &lt; 3.31 and -2.62 &lt; -2.2 &lt; -1.89. Each
    /// frame there fades the dust by 0.008, about 125 frames from full alpha.
    /// </summary>
    void Brush(float x1, float y1, float x2, float y2, string DustName, int Clr)
    {
        if (gameObject.transform.position.x > x1)
        {
            if (gameObject.transform.position.y > y1)
            {
                if (gameObject.transform.position.x < x2)
                {
                    if (gameObject.transform.position.y < y2)
                    {
                        if (GameObject.Find(DustName).GetComponent<tk2dSprite>().color.a > 0f)
                        {
                            Debug.Log("yses2");
                            GameObject.Find(DustName).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find(DustName).GetComponent<tk2dSprite>().color.a - 0.008f);
                        }
                        else if (GameObject.Find(DustName).GetComponent<tk2dSprite>().color.a < 1f)
                        {
                            // Reached once alpha is no longer positive, and again on each later
                            // frame in the area. Removing a number already gone from the list does
                            // nothing, so only the first pass changes the list.
                            GameObject.Find("KitchenWash").GetComponent<Kitchen>().arrow.Remove(Clr);
                            GameObject.Find("Arrow" + Clr).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                            GameObject.Find(DustName).transform.parent = GameObject.Find("DD").transform;                            
                        }
                    }
                }
            }
        }
    }
}
