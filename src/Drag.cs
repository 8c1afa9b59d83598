/*
 * Makes a sprite draggable with the mouse and, only when the active scene has build index 2,
 * drives that scene's cleaning game. On press it records the grab offset, notifies FirstRoom,
 * lifts the sprite's draw order and, for the brush, reveals the arrows of spots GameManager still
 * marks dirty. Each drag frame moves the object and, for the brush, tests seven rectangles through
 * First, fading the dust under it and clearing its GameManager flag once the dust is gone. On
 * release it notifies FirstRoom again, restores the position and draw order captured in Start, and
 * hides the arrows. The three events fire last in each handler, after this state has changed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour {
    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;
    /// <summary>
    /// screenPoint is never assigned in this class, so every ScreenToWorldPoint call here passes a
    /// depth of zero.
    /// </summary>
    private Vector3 screenPoint;
    private Vector3 offset;
    public Vector3 Pos;
    public int Sort;
    public int no;

    void Start()
    {
        // Pos and Sort are the rest position and draw order that OnMouseUp puts back; they are
        // read only once, so moving the object later does not change where it returns.
        Pos = this.transform.localPosition;
        Sort = this.GetComponent<tk2dSprite>().SortingOrder;
    }

    void OnMouseDown()
    {
        // The offset is the object's position minus the cursor's world point; OnMouseDrag adds it
        // back so the grab point stays under the cursor instead of the pivot jumping to it.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

        if(SceneManager.GetActiveScene().buildIndex == 2)
        {
            GameObject.Find("FirstRoom").GetComponent<FirstRoom>().down();

            // ScaleBtnEffect and any running iTween are removed so nothing rescales the sprite
            // while it is held; OnMouseUp adds a fresh ScaleBtnEffect. Order 50 draws the item
            // above the room, and the brush's 60 draws it above held items.
            if(gameObject.transform.tag == "wraper"|| gameObject.transform.tag == "obj")
            {
                Destroy(gameObject.GetComponent<ScaleBtnEffect>());
                iTween.Stop(gameObject);
                gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
                gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
            }

            if (gameObject.transform.name == "Brush")
            {
                gameObject.GetComponent<AudioSource>().Play();
                gameObject.GetComponent<tk2dSprite>().SortingOrder = 60;
                                
                // Each still-true brushN flag shows one arrow (brush1 shows Arrow7, brush6 shows
                // Arrow1, and so on); this mapping must match the one in First, which hides the
                // same arrow when it clears that flag.
                if(GameManager.Instance.brush1 == true)
                {
                    GameObject.Find("Arrow7").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                }

                if (GameManager.Instance.brush2 == true)
                {
                    GameObject.Find("Arrow6").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                }

                if (GameManager.Instance.brush3 == true)
                {
                    GameObject.Find("Arrow4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                }

                if (GameManager.Instance.brush4 == true)
                {
                    GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                }

                if (GameManager.Instance.brush5 == true)
                {
                    GameObject.Find("Arrow5").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                }

                if (GameManager.Instance.brush6 == true)
                {
                    GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                }

                if (GameManager.Instance.brush7 == true)
                {
                    GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                }
            }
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
                
        // z is forced to 0 so the sprite stays in the scene's plane whatever depth the conversion
        // returns.
        gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0f);

        if(SceneManager.GetActiveScene().buildIndex == 2)
        {
            if (gameObject.transform.name == "Brush")
            {
                    // Each call is one dusty area given as min x, min y, max x, max y in world
                    // space, then its dust object and the number First uses to pick the arrow and
                    // flag. Only the brush's pivot is tested, not its sprite bounds, and all seven
                    // areas are tested every frame.
                    First(-3.19f, -1.63f, -1.75f, -0.44f, "Dust7", 1);
                    First(-4.69f, -2.39f, -3.19f, -0.6f, "Dust6", 2);
                    First(-4.431f, -0.674f, -3.124f, 0.205f, "Dust4", 3);
                    First(-1.758f, -0.467f, -0.879f, 0.249f, "Dust3", 4);
                    First(-0.392f, -0.379f, 0.561f, 0.212f, "Dust5", 5);
                    First(-0.13f, -1.29f, 1.01f, -0.6f, "Dust1", 6);
                    First(1.5f, -1.41f, 2.63f, -0.65f, "Dust2", 7);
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

        if (SceneManager.GetActiveScene().buildIndex == 2)
        { 
            GameObject.Find("FirstRoom").GetComponent<FirstRoom>().up();

            if(gameObject.transform.tag == "wraper" || gameObject.transform.tag == "obj")
            {
                gameObject.AddComponent<ScaleBtnEffect>();
                gameObject.transform.localPosition = Pos;
                gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;
            }

            if (gameObject.transform.name == "Brush")
            {
                gameObject.GetComponent<AudioSource>().Stop();

                // All seven arrows are hidden on release, clean or not; OnMouseDown shows again
                // only those whose flag is still true.
                for(int i = 1; i<= 7; i++)
                {
                    GameObject.Find("Arrow" + i).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                }

                gameObject.transform.localPosition = Pos;
                gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;
            }
        }
        
        if((ActionUpEvent != null)){
            ActionUpEvent();
        }
    }

    /// <summary>
    /// Tests the object's position against the open rectangle (x1, x2) by (y1, y2), so edges do not
    /// count. Example: for Dust7 a brush at (-2.5, -1.0) is inside, since -3.19 &lt; -2.5 &lt;
    /// -1.75 and -1.63 &lt; -1.0 &lt; -0.44.
    /// </summary>
    void First(float x1, float y1, float x2, float y2, string dust, int no)
    {
        if (gameObject.transform.position.x > x1)
        {
            if (gameObject.transform.position.y > y1)
            {
                if (gameObject.transform.position.x < x2)
                {
                    if (gameObject.transform.position.y < y2)
                    {
                        Debug.Log("yses1");

                        // Each drag frame inside the area takes 0.008 off the dust's alpha, so
                        // dust starting at full alpha needs about 125 frames of brushing; RGB is
                        // reset to white each time.
                        if (GameObject.Find(dust).GetComponent<tk2dSprite>().color.a > 0f)
                        {
                            Debug.Log("yses2");
                            GameObject.Find(dust).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find(dust).GetComponent<tk2dSprite>().color.a - 0.008f);
                        }
                        else 
                        {
                            // Runs once alpha is no longer above zero, and again on every later
                            // frame the brush stays in the area, writing the same values. Moving
                            // the dust under AllDusts and clearing brushN keeps OnMouseDown from
                            // showing this arrow again.
                            if(no == 1)
                            {
                                Debug.Log("First Remove");
                                GameObject.Find("Arrow7").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                GameObject.Find(dust).transform.parent = GameObject.Find("AllDusts").transform;
                                GameManager.Instance.brush1 = false;
                            }

                            if (no == 2)
                            {
                                GameObject.Find("Arrow6").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                GameObject.Find(dust).transform.parent = GameObject.Find("AllDusts").transform;
                                Debug.Log("Second Remove");
                                GameManager.Instance.brush2 = false;
                            }

                            if (no == 3)
                            {
                                GameObject.Find("Arrow4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                GameObject.Find(dust).transform.parent = GameObject.Find("AllDusts").transform;
                                Debug.Log("Third Remove");
                                GameManager.Instance.brush3 = false;
                            }

                            if (no == 4)
                            {
                                GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                GameObject.Find(dust).transform.parent = GameObject.Find("AllDusts").transform;
                                Debug.Log("Four Remove");
                                GameManager.Instance.brush4 = false;
                            }

                            if (no == 5)
                            {
                                GameObject.Find("Arrow5").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                GameObject.Find(dust).transform.parent = GameObject.Find("AllDusts").transform;
                                Debug.Log("Five Remove");
                                GameManager.Instance.brush5 = false;
                            }

                            if (no == 6)
                            {
                                GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                GameObject.Find(dust).transform.parent = GameObject.Find("AllDusts").transform;
                                Debug.Log("Six Remove");
                                GameManager.Instance.brush6 = false;
                            }

                            if (no == 7)
                            {
                                GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                GameObject.Find(dust).transform.parent = GameObject.Find("AllDusts").transform;
                                Debug.Log("Seven Remove");
                                GameManager.Instance.brush7 = false;
                            }
                        }
                    }
                }
            }
        }
    }    
}
