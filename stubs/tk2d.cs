// Stand-in for 2D Toolkit (tk2d), which no registry serves: sprites that hold a colour, a sorting
// order and the name of their current sprite (there is no art: each is a named blank placeholder),
// sprite collections that map names to ids, and buttons that send a message when released over
// them while enabled.
using System;
using UnityEngine;

public class tk2dSpriteCollectionData
{
    public string[] spriteNames;
    public tk2dSpriteCollectionData(params string[] spriteNames) { this.spriteNames = spriteNames; }
    public int GetSpriteIdByName(string name) { return Array.IndexOf(spriteNames, name); }
}

public class tk2dSprite : MonoBehaviour
{
    public Color color = new Color(1, 1, 1, 1);
    public int SortingOrder;
    public tk2dSpriteCollectionData Collection;
    public string spriteName;
    public void SetSprite(int newSpriteId) { spriteName = Collection.spriteNames[newSpriteId]; }
}

[RequireComponent(typeof(BoxCollider))]
public class tk2dButton : MonoBehaviour
{
    public GameObject targetObject;
    public string messageName = "";

    void OnMouseUp()
    {
        if (enabled && GetComponent<BoxCollider>().Contains(Input.mousePosition)) targetObject.SendMessage(messageName);
    }
}
