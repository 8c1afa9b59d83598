using System;
using UnityEngine;

/// <summary>
/// The scene table: build index to the objects of that scene, placed where the scripts look for
/// them. There is no art: every sprite is a blank placeholder named after its object.
/// </summary>
public static class Scenes
{
    public static void Build(int index)
    {
        Console.WriteLine("scene " + index);
        switch (index)
        {
            case 0: Menu(); break;
            case 1: LevelSelect(); break;
            case 2: FirstRoom(); break;
            case 3: Bathroom(); break;
            case 4: Kitchen(); break;
            case 5: Shop(); break;
            case 6: Laundry(); break;
            case 7: Decoration(); break;
        }
    }

    static GameObject Sprite(string name, float x, float y, string tag = "Untagged", GameObject parent = null)
    {
        GameObject o = new GameObject(name);
        o.tag = tag;
        if (parent != null)
            o.transform.parent = parent.transform;
        o.transform.localPosition = new Vector3(x, y, 0);
        o.AddComponent<tk2dSprite>().spriteName = name;
        return o;
    }

    static GameObject Button(string name, float x, float y, GameObject target, string message, GameObject parent = null)
    {
        GameObject o = Sprite(name, x, y, "Untagged", parent);
        tk2dButton button = o.AddComponent<tk2dButton>();
        button.targetObject = target;
        button.messageName = message;
        return o;
    }

    static GameObject Sound(GameObject o)
    {
        o.AddComponent<AudioSource>();
        return o;
    }

    static void Trigger(GameObject o, float size)
    {
        BoxCollider box = o.AddComponent<BoxCollider>();
        box.isTrigger = true;
        box.size = new Vector3(size, size, 1);
    }

    // The two baskets of the first room and the kitchen, each a trigger with the room's catching
    // script.
    static void Baskets<T>(float x, float y, float x2, float y2) where T : Component, new()
    {
        GameObject baskit = Sprite("Baskit", x, y);
        Trigger(baskit, 1.5f);
        baskit.AddComponent<T>();
        GameObject baskit2 = Sprite("Baskit2", x2, y2);
        baskit2.AddComponent<Rigidbody>();
        Trigger(baskit2, 1.5f);
        baskit2.AddComponent<T>();
    }

    // What every level scene has: the task effects, the up and down sounds and NextBtn, off screen
    // until its controller brings it in.
    static void Level(GameObject controller, float nextY = 0.5290223f)
    {
        new GameObject("Task").AddComponent<ParticleSystem>();
        foreach (string name in new[] { "Task1", "Task2", "Task3", "Up1", "Up2", "Up3", "Down1", "Down2" })
            Sound(new GameObject(name));
        Button("NextBtn", 7f, nextY, controller, "nextScene");
    }

    static void Row(string name, int count, float x, float y, float step, string tag = "Untagged")
    {
        for (int i = 1; i <= count; i++)
            Sprite(name + i, x + step * (i - 1), y, tag);
    }

    // Each dust sits at the centre of the rectangle that its drag script tests for it; its arrow,
    // named by the script's number, just above.
    static void Dusts(string dust, int first, string arrow, int arrowFirst, float[] at)
    {
        for (int i = 0; i < at.Length / 2; i++)
        {
            Sprite(dust + (first + i), at[2 * i], at[2 * i + 1]);
            if (arrow != null)
                Sprite(arrow + (arrowFirst + i), at[2 * i], at[2 * i + 1] + 0.5f);
        }
    }

    // What the bathroom and the shop share: the room, the holder of cleaned dust, the bubbles, the
    // brush and soap off screen, and the wiper, which is returned for its drag script.
    static GameObject WashKit()
    {
        Sprite("Bg", 0, 0);
        new GameObject("DD");
        new GameObject("RemBubble");
        Sprite("Bubbles", 0, 6f);
        new GameObject("Bubble").AddComponent<ParticleSystem>();
        Sound(Sprite("Brush", -6f, -2.4f));
        Sound(Sprite("Soap", -6f, -1.2f));
        return Sound(Sprite("Viper", 4.2f, 2.6f));
    }

    static void Menu()
    {
        // The menu waits away from the origin until the logo, or MainMenu itself, brings it there.
        GameObject menu = new GameObject("MainMenu");
        menu.transform.position = new Vector3(0, 20, 0);
        Sprite("Title", -2.91f, 4.5f, "Untagged", menu);
        Button("PlayBtn", -0.6921786f, -4.5f, menu, "Play", menu).AddComponent<ButtonEffect>();
        Button("RateBtn", -0.6921786f, -5.5f, menu, "Rate", menu).AddComponent<ButtonEffect>();
        GameObject logo = Sprite("LogoObject", 0, 0);
        logo.transform.localScale = new Vector3(0, 0, 1);
        logo.AddComponent<Logo>();
        Sprite("Star", 3.5f, 2.5f).AddComponent<BlinkEffect>();
        GameObject music = new GameObject("Music");
        music.AddComponent<AudioSource>().Play();
        music.AddComponent<BgSoundController>();
        menu.AddComponent<MainMenu>();
    }

    static void LevelSelect()
    {
        GameObject select = new GameObject("SelectItems");
        for (int i = 1; i <= 6; i++)
            Button("Box" + i, -3f + 3f * ((i - 1) % 3), i <= 3 ? 1f : -1.5f, select, "Level" + i + "s");
        Sprite("DownArrow", -3f, 2.4f).AddComponent<DownArrowEffect>();
        Sprite("LeftArrow", 4.3f, -2.8f).AddComponent<LeftArrowEffect>();
        select.AddComponent<SelectItems>();
    }

    static void FirstRoom()
    {
        GameObject room = new GameObject("FirstRoom");
        Level(room);
        Dusts("Dust", 1, "Arrow", 1, new[] { 0.44f, -0.945f, 2.065f, -1.03f, -1.3185f, -0.109f, -3.7775f, -0.2345f, 0.0845f, -0.0835f, -3.94f, -1.495f, -2.47f, -1.035f });
        new GameObject("AllDusts");
        Row("Wrap", 9, -4.4f, 2.6f, 1.1f, "wraper");
        Row("Obj", 8, -3.85f, 1.4f, 1.1f, "obj");
        Baskets<CollisionScript>(-3.805128f, -2.85f, -6.64f, -1.54785f);
        Sound(Sprite("Brush", -2.315612f, -3.87f));
        room.AddComponent<FirstRoom>();
    }

    static void Bathroom()
    {
        GameObject bath = new GameObject("BathRoom");
        Level(bath);
        WashKit().AddComponent<DragBath>();
        Dusts("WDust", 1, "Arrow", 0, new[] { -1.115f, -1.165f, 0.5955f, -0.001f, 3.3815f, -1.365f, -0.308f, -1.219f, 3.8295f, -2.502f, 4.274f, -1.5555f, -1.067f, -0.2195f, 1.634f, -1.0015f });
        Dusts("Dust", 1, null, 0, new[] { -0.2775f, -2.2405f, 1.1775f, -2.6905f, 2.6015f, -2.607f, -1.7f, -2.588f });
        Row("ItemS", 6, -4.4f, 2.6f, 1.2f);
        Row("Item", 6, -4f, 1.2f, 1.6f);
        bath.AddComponent<BathRoom>();
    }

    static void Kitchen()
    {
        GameObject kitchen = new GameObject("KitchenWash");
        Level(kitchen);
        Sprite("Bg", 0, 0);
        new GameObject("DD");
        Dusts("Dust", 1, "Arrow", 0, new[] { 2.78f, -2.255f, 1.8345f, -1.3785f, -0.446f, -1.3835f, -0.927f, -2.506f, 0.604f, -2.5875f, 1.28f, 0.8325f, 4.1005f, 0.4335f, -3.5535f, 0.341f });
        Row("Wrap", 9, -4.4f, 2.8f, 1.1f, "Kwrap");
        Row("Obj", 8, -3.85f, 1.6f, 1.1f, "Kobj");
        // The doors wait below the screen under their places in the row that DoorsM moves them to.
        float[] doorX = { -2.11176f, -2.865596f, -1.338416f, -0.5230936f, 0.3678042f, 3.187596f, 1.261922f, 2.072924f };
        for (int i = 1; i <= 8; i++)
            Sprite("Door" + i, doorX[i - 1], -4.2f);
        Row("DoorSet", 8, -3.6f, 0.6f, 0.95f);
        Baskets<KitchenColl>(-3.805128f, -4.27f, -3.704233f, -4.52307f);
        Sound(Sprite("Brush", -5.69f, -2.579501f));
        kitchen.AddComponent<Kitchen>();
    }

    static void Shop()
    {
        GameObject shop = new GameObject("ShopWash");
        Level(shop);
        WashKit().AddComponent<DragShop>();
        Sprite("Arrow", 0, 0).AddComponent<ArrowEffect>();
        Dusts("Dust", 1, "Arrow", 0, new[] { -2.01f, -2.13f, 1.715f, -1.71f, 0.17f, -2.77f });
        Dusts("Dust", 4, null, 0, new[] { -1.025f, -1.47f, 0.427f, -1.441f, 3.2185f, -2.7165f });
        Row("LrgItem", 6, -4.4f, 2.6f, 1.2f);
        // Each outline lies half a unit below the point that its hint arrow is sent to.
        float[] arrowAt = { 1.26615f, 0.5007471f, 1.393856f, 1.093965f, -1.244385f, 1.079116f, -1.967884f, 1.079116f, -1.235572f, 0.4542992f, -4.572326f, 0.9125656f };
        for (int i = 1; i <= 6; i++)
            Sprite("SmallItem" + i, arrowAt[2 * i - 2], arrowAt[2 * i - 1] - 0.5f);
        shop.AddComponent<ShopWash>();
    }

    static void Laundry()
    {
        // The machine's trigger box is its door; the clean clothes wait behind it.
        GameObject machine = Sprite("Washing", 0.67f, -0.6f);
        Trigger(machine, 1.2f);
        Level(machine);
        Sprite("Arrow", 0, 0);
        Row("Dirty", 4, -4.2f, 2.4f, 1.2f, "Dirty");
        Sprite("Surf", 3.79f, -0.5f);
        for (int i = 1; i <= 4; i++)
            Sprite("Cloth" + i, 0.67f, -0.6f).GetComponent<tk2dSprite>().SortingOrder = -1;
        machine.AddComponent<Washing>();
    }

    static void Decoration()
    {
        GameObject decoration = new GameObject("Decoration");
        Level(decoration, 0.9f);
        string[] messages = { "FloorBtn", "SheetBtn", "WallBtn", "CrtnBtn", "RoofBtn", "SofaBtn", "GlobBtn" };
        float[] x = { -3.39f, -2.24f, -1.08f, 0.07f, 1.24f, 2.41f, 3.6f };
        for (int i = 1; i <= 7; i++)
            Button("Btn" + i, x[i - 1], -3.91f, decoration, messages[i - 1]);
        // One collection holds every room part's sprites.
        tk2dSpriteCollectionData parts = new tk2dSpriteCollectionData(
            "Floor1", "Floor2", "Floor3", "Floor4", "Floor5", "Sheet1", "Sheet2", "Sheet3", "Sheet4", "Sheet5",
            "Wall1", "Wall2", "Wall3", "Wall4", "Wall5", "Parda1", "Parda2", "Parda3", "Parda4",
            "Celling1", "Celling2", "Celling3", "Celling4", "Celling5", "Sofa1", "Sofa2", "Sofa3", "Sofa4", "Sofa5",
            "Guldan1", "Guldan2", "Guldan3", "Guldan4", "Guldan5");
        string[] room = { "Floor", "Floor1", "Sheet", "Sheet1", "Wall", "Wall1", "Crtn1", "Parda1", "Bg", "Celling1", "Sofa", "Sofa1", "Guldan", "Guldan1" };
        for (int i = 0; i < room.Length; i += 2)
        {
            tk2dSprite sprite = Sprite(room[i], 0, 1f - 0.3f * i).GetComponent<tk2dSprite>();
            sprite.Collection = parts;
            sprite.spriteName = room[i + 1];
        }
        Button("HomeBtn", -1.4f, -4.5f, decoration, "Home");
        Button("ReplayBtn", 0.01f, -4.5f, decoration, "Replay");
        Button("RateBtn", 1.38f, -4.5f, decoration, "Rate");
        decoration.AddComponent<Decoration>();
    }
}
