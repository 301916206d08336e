/*
 * Builds the objects of a scene when Engine loads a level: Build maps levels 0 to 7 to one builder
 * each, and Kept makes the objects that outlast loads. Builders create named objects with Make and
 * fill the game scripts' public fields with them. Show adds blank sprites, and Button adds
 * colliders with tk2dButtons that name a target and a message. Key, Search, Tool, Mark and Design
 * repeat layouts that several scenes or pickers share. Engine.Build awakens components only after
 * the builder returns, so every field set after an AddComponent here is in place before that
 * script's Awake.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The stand-in scenes. Each holds the objects that its scripts find or are given, by the names they
/// use, with the components they read; sprites are blank placeholders named after what they show.
/// An object that no script names is named after its script, or after the field and index it fills.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// The remote config's address, for GetSplashLink and Rating.
    /// </summary>
    public static string ConfigUrl;

    /// <summary>
    /// A level with no case only logs; Engine has already removed the old scene, so only the kept
    /// objects remain.
    /// </summary>
    public static void Build(int level)
    {
        switch (level)
        {
            case 0: Splash(); break;
            case 1: Menu(); break;
            case 2: Door(); break;
            case 3: Kitchen(); break;
            case 4: StoreRoom(); break;
            case 5: Bedroom(); break;
            case 6: House(); break;
            case 7: DressUp(); break;
            default: Debug.Log("Scene " + level + " is not in the build"); break;
        }
    }

    /// <summary>
    /// What scene 0 leaves behind: the music with dont, and under it the links, sounds and effects.
    /// </summary>
    public static void Kept()
    {
        GameObject music = Make("BGS");
        music.AddComponent<AudioSource>();
        music.AddComponent<dont>();
        // Everything else here is a child of BGS, so it survives a load whenever BGS does, because
        // Engine keeps any object whose parent is kept.
        Make("Links_Fun", music).AddComponent<Links_Fun>();
        List<string> sounds = new List<string>();
        // The names keep their mixed case and separators: click-1 to click-11, Click-12 and
        // click_1 to click_6, then ten more, for 28 sounds in all.
        for (int i = 1; i <= 11; i++)
        {
            sounds.Add("click-" + i);
        }
        sounds.Add("Click-12");
        for (int i = 1; i <= 6; i++)
        {
            sounds.Add("click_" + i);
        }
        sounds.AddRange(new[] { "Amazing", "Amazing you did it", "Fantastic", "Great job", "Nice work", "Very good", "Outstanding", "Splendid", "particle_1", "particles_3" });
        foreach (string sound in sounds)
        {
            Make(sound, music).AddComponent<AudioSource>();
        }
        foreach (string effect in new[] { "particles_set_1", "particles_set_2", "last_2 (1)", "Hit_03" })
        {
            Make(effect, music).AddComponent<ParticleSystem>();
        }
    }

    static void Splash()
    {
        // The splash script takes the config address through a static field and Rating through its
        // own instance field; both are null when CONFIG_URL is unset.
        GetSplashLink.mainServerUrl = ConfigUrl;
        Make("GetSplashLink").AddComponent<GetSplashLink>();
        Make("Rating").AddComponent<Rating>().serverUrl = ConfigUrl;
        MainMenu();
    }

    static void MainMenu()
    {
        Make("MainMenu").AddComponent<MainMenu>();
        Make("Zoom").AddComponent<Animator>().enabled = false;
    }

    static void Menu()
    {
        MainMenu();
        // The prompt starts inactive, so its script gets no Awake until the object is activated.
        GameObject prompt = Make("IncentiveRate", active: false);
        prompt.AddComponent<IncentiveRate>();
        Make("CheckRating").AddComponent<CheckRating>().incentiveRating = prompt;
        GameObject promo = Make("MoreGamesForMenu", null, 6, 3);
        promo.AddComponent<Image>().sprite = Blank("MoreGames");
        promo.AddComponent<Button>();
        promo.AddComponent<MoreGamesForMenu>();
    }

    static void Door()
    {
        GameObject menu = Make("MainMenu");
        menu.AddComponent<MainMenu>();
        LockScript door = Make("LockScript").AddComponent<LockScript>();
        // Black starts inactive, so its child Ok, which also starts at zero scale, is hidden along
        // with it.
        door.Black = Make("Black", active: false);
        Show(door.Black, "Black");
        Make("Ok", door.Black).transform.localScale = new Vector3(0, 0, 0);
        // Five inactive keys sit in a row at y 2, with x running from -2 to 2.
        door.Keyss = new GameObject[5];
        for (int i = 0; i < 5; i++)
        {
            door.Keyss[i] = Make("Keyss" + i, null, -2 + i, 2, false);
            Show(door.Keyss[i], "Key");
        }
        Make("tk2dCamera").AddComponent<tk2dCamera>();
        Show(Make("LockPress"), "LockPress").enabled = false;
        // LockCollide sends Next to the MainMenu object, but its collider is off, so clicks on it
        // reach nothing until something enables it.
        Button(Make("LockCollide"), menu, "Next").GetComponent<BoxCollider>().enabled = false;
    }

    static void Kitchen()
    {
        KitchenScript kitchen = Make("KitchenScript").AddComponent<KitchenScript>();
        GameObject keysText = Make("KeysText");
        kitchen.KeysText = keysText.AddComponent<Text>();
        GameObject finding = Make("FindingObjs", active: false);
        GameObject icons = Make("ScroolFind", active: false);
        GameObject itemsText = Make("ItemsText", active: false);
        kitchen.ItemsText = itemsText.AddComponent<Text>();
        // Key places each key by its number: CollectKey 1 sits at x -2 and CollectKey 2 at x 0,
        // and each sends CollectKey with its number to the kitchen script.
        kitchen.FirstScene = new[] { Key(kitchen, "CollectKey", 1), Key(kitchen, "CollectKey", 2), keysText, Make("FirstScene3") };
        kitchen.SecondScene = new[] { finding, icons, itemsText, Make("Hint", active: false) };
        // The assignments inside the call set the fields and also hand the same lists to Search,
        // which fills them with 48 sprites and 48 items. The items sit under the inactive
        // FindingObjs, and their checkkitchen scripts start off.
        Search<checkkitchen>(kitchen.Icons = new List<Sprite>(), kitchen.Itemssss = new List<GameObject>(), finding, icons, false);
        kitchen.NewNumbers = new List<int>();
        kitchen.ShopedIndexs = new List<int>();
        kitchen.AddsObj = Make("AddsObj", active: false);
        PauseMenu();
    }

    static void StoreRoom()
    {
        StoreRoomScript store = Make("StoreRoomScript").AddComponent<StoreRoomScript>();
        GameObject numbers = Make("Numbers");
        foreach (string number in new[] { "One", "Two", "Three" })
        {
            // One, Two and Three are children of Numbers, so the first-scene array holds them
            // through their parent.
            Show(Make(number, numbers), number);
        }
        GameObject keysText = Make("KeysText");
        store.KeysText = keysText.AddComponent<Text>();
        // Three keys sit at x -2, 0 and 2, sending KeyCollect with 1, 2 and 3.
        store.FirstScene = new[] { Key(store, "KeyCollect", 1), Key(store, "KeyCollect", 2), Key(store, "KeyCollect", 3), numbers, keysText };
        store.BlackScreen = Make("BlackScreen", active: false);
        GameObject box = Make("Box", store.BlackScreen);
        Show(box, "Close1");
        // Box lies under the inactive BlackScreen, shows Close1 and sends BoxOpen with no
        // parameter.
        Button(box, store.gameObject, "BoxOpen");
        GameObject key = Make("Key", store.BlackScreen);
        Show(key, "Key");
        key.transform.localScale = new Vector3(0, 0, 0);
        // These give Close1 to Close3 and Open1 to Open3, because Blanks counts up from first.
        store.Close = Blanks("Close", 1, 3);
        store.Open = Blanks("Open", 1, 3);
        GameObject collected = Make("CollectedObjs", active: false);
        GameObject icons = Make("IconScroll", active: false);
        GameObject itemsText = Make("ItemsText", active: false);
        store.ItemsText = itemsText.AddComponent<Text>();
        store.SecondScene = new[] { collected, icons, itemsText, Make("hint", active: false), Make("SecondScene4", active: false) };
        // This is the kitchen's search again, with checkStoreRoom scripts off under CollectedObjs.
        Search<checkStoreRoom>(store.Icons = new List<Sprite>(), store.Itemssss = new List<GameObject>(), collected, icons, false);
        store.NewNumbers = new List<int>();
        store.ShopedIndexs = new List<int>();
        store.AddsObj = Make("AddsObj", active: false);
        PauseMenu();
    }

    static void Bedroom()
    {
        BedroomScript bedroom = Make("BedroomScript").AddComponent<BedroomScript>();
        bedroom.ItemsText = Make("ItemsText").AddComponent<Text>();
        Make("hint");
        // Here the items and icons are active and RoomCheck starts on, unlike in the kitchen and
        // the store room.
        Search<RoomCheck>(bedroom.Icons = new List<Sprite>(), bedroom.Itemssss = new List<GameObject>(), Make("Items"), Make("scroll"), true);
        bedroom.NewNumbers = new List<int>();
        bedroom.ShopedIndexs = new List<int>();
        PauseMenu();
    }

    /// <summary>
    /// Cleaning the house first; once CleaningSet is 1, the decoration shop.
    /// </summary>
    static void House()
    {
        Cleaning cleaning = Make("Cleaning").AddComponent<Cleaning>();
        NextSceneScript shop = Make("NextSceneScript").AddComponent<NextSceneScript>();
        cleaning.BlackScreeen = Make("BlackScreeen", active: false);
        Show(cleaning.BlackScreeen, "BlackScreeen");
        cleaning.AnimationObj = Make("AnimationObj", active: false);
        cleaning.AnimationObj.AddComponent<getanimation>();
        // The bin's collider and DustbinColl sit at (-4.23, -1.8), and the Cap child is placed 0.6
        // above it.
        GameObject bin = Make("DustBin", null, -4.23f, -1.8f);
        Show(bin, "DustBin");
        bin.AddComponent<BoxCollider>();
        bin.AddComponent<DustbinColl>();
        Show(Make("Cap", bin, 0, 0.6f), "Cap");
        for (int i = 1; i <= 12; i++)
        {
            // Pieces 1 to 12 are named by number and laid out in a 4-by-3 grid. x = -1 + ((i - 1)
            // % 4) * 2 gives -1, 1, 3 and 5, and integer division puts the rows at y 2.5, 0.5 and
            // -1.5, so piece 6 lands at (1, 0.5).
            GameObject junk = Make("" + i, null, -1 + (i - 1) % 4 * 2, 2.5f - (i - 1) / 4 * 2);
            junk.tag = "Tag1";
            Show(junk, "Junk" + i);
            // All twelve share Tag1. Each starts with its collider off, a kinematic Rigidbody and
            // the shine effect off.
            junk.AddComponent<BoxCollider>().enabled = false;
            junk.AddComponent<Drag>();
            junk.AddComponent<Rigidbody>().isKinematic = true;
            junk.AddComponent<_2dxFX_Shiny_Reflect>().enabled = false;
        }
        string[] icons = { "WebIcon", "HandIcon", "BroomIcon", "WaterIcon" };
        for (int i = 0; i < 4; i++)
        {
            GameObject icon = Make(icons[i], null, i % 2 == 0 ? -7 : -5.5f, -9);
            Show(icon, icons[i]);
            // The icons alternate between x -7 and -5.5 at y -9 and send Icons 1 to 4 to Cleaning.
            // Only HandIcon's button, index 1, starts disabled.
            Button(icon, cleaning.gameObject, "Icons", i + 1).enabled = i != 1;
            icon.AddComponent<Animator>().enabled = false;
        }
        // Indexes 0 to 3 are the web cleaner, hand cleaner, broom and water cleaner. Only the hand
        // and water cleaners get a tip collider that starts on.
        cleaning.Tools = new[] { Tool("WebCleaner", false), Tool("HandCleaner", true), Tool("Broom", false), Tool("WaterCleaner", true) };
        // The dust particles are a child of the broom, so they move with it.
        Make("BroomDust", cleaning.Tools[2]).AddComponent<ParticleSystem>();
        Show(Make("Web"), "Web");
        for (int i = 0; i < 8; i++)
        {
            // The eight web marks form two rows of four, at x 1, 3, 5 and 7 and y 3 then 1.5;
            // MaskWeb6 (i = 5) sits at (3, 1.5). Each starts with its SpriteMask off.
            Mark("MaskWeb" + (i + 1), "Tag2", 1 + i % 4 * 2, 3 - i / 4 * 1.5f).AddComponent<SpriteMask>().enabled = false;
        }
        Show(Make("Handlayer"), "Handlayer");
        for (int i = 0; i < 9; i++)
        {
            // The nine hand marks form a 3-by-3 grid at x 1, 3.5 and 6 and y 3, 1.5 and 0.
            Mark("HandMask" + (i + 1), "Tag3", 1 + i % 3 * 2.5f, 3 - i / 3 * 1.5f).AddComponent<SpriteMask>().enabled = false;
        }
        // The dust is a single mark with a sprite and no mask.
        Show(Mark("Dust", "Tag4", 3, -2.5f), "Dust");
        Show(Make("Water"), "Water");
        for (int i = 0; i < 2; i++)
        {
            // The two water marks sit at x 2 and 5, y -1.
            Mark("WaterM" + (i + 1), "Tag5", 2 + i * 3, -1).AddComponent<SpriteMask>().enabled = false;
        }
        Make("ok").transform.localScale = new Vector3(0, 0, 0);
        cleaning.Box = Make("Box");
        cleaning.Box.AddComponent<Text>();
        cleaning.PriviousScene = Make("PriviousScene");
        // The three next-scene objects and the four selection boxes below all start inactive.
        cleaning.NextScene = new[] { Make("NextScene0", active: false), Make("NextScene1", active: false), Make("NextScene2", active: false) };
        cleaning.BoxesSelection = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            cleaning.BoxesSelection[i] = Make("BoxesSelection" + i, active: false);
        }
        // Furniture sits in selection box 2 and accessories in box 3, so they are only active in
        // the hierarchy while those boxes are.
        cleaning.Furniture = new[] { Make("Furniture0", cleaning.BoxesSelection[2], 0, 0, false), Make("Furniture1", cleaning.BoxesSelection[2], 0, 0, false) };
        cleaning.Accessories = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            cleaning.Accessories[i] = Make("Accessories" + i, cleaning.BoxesSelection[3], 0, 0, false);
        }
        // Walls and floors are picked in boxes 0 and 1, tables and chairs under the furniture
        // groups, and flowers, lamps and phones under the accessory groups. Each call returns its
        // design sprites to the shop field.
        shop.Walls = Design(shop, "Wall", 5, cleaning.BoxesSelection[0], "WallSet");
        shop.Floors = Design(shop, "Floor", 5, cleaning.BoxesSelection[1], "FloorChange");
        shop.tabless = Design(shop, "Table", 4, cleaning.Furniture[0], "TableSet");
        shop.Chairss = Design(shop, "Chair", 4, cleaning.Furniture[1], "ChairSet");
        shop.Flowersss = Design(shop, "Flower", 3, cleaning.Accessories[0], "FlowerSet");
        shop.Lampss = Design(shop, "Lamp", 3, cleaning.Accessories[1], "LampSet");
        shop.Phoness = Design(shop, "Phone", 4, cleaning.Accessories[2], "PhoneSet");
        shop.TextAll = new[] { Make("TextAll0").AddComponent<Text>(), Make("TextAll1").AddComponent<Text>() };
        shop.Text1 = Make("Text1", active: false);
        PauseMenu();
    }

    static void DressUp()
    {
        Dressup dressup = Make("Dressup").AddComponent<Dressup>();
        dressup.Panels = new[] { Make("Panels0"), Make("Panels1", active: false) };
        dressup.Dresss = Blanks("Dress", 0, 6);
        dressup.Hairss = Blanks("Hair", 0, 6);
        Make("dress-icon", null, -7, 3);
        Make("hair-icon", null, -7, 1);
        ScrollRect scroll = Make("P").AddComponent<ScrollRect>();
        scroll.horizontalNormalizedPosition = scroll.verticalNormalizedPosition = 1;
        Show(Make("Dress"), "Dress");
        Show(Make("Hairs"), "Hairs");
        Show(Make("Back"), "Back").enabled = false;
        Show(Make("Next", null, -12, -4), "Next");
        for (int i = 1; i <= 3; i++)
        {
            GameObject promo = Make("MoreGamesForEnd" + i, null, 2 * i, -3);
            promo.AddComponent<Image>().sprite = Blank("MoreGames");
            promo.AddComponent<Button>();
            promo.AddComponent<MoreGamesForEnd>().itemNumber = i;
        }
        PauseMenu();
    }

    /// <summary>
    /// In scenes 3 to 7: PauseBtn and its buttons, whose colliders are off until it is pressed.
    /// </summary>
    static void PauseMenu()
    {
        Pause_Menu_New menu = Make("Pause_Menu_New").AddComponent<Pause_Menu_New>();
        menu.addddsss = Make("Ads", active: false);
        GameObject pause = Make("PauseBtn", null, 8, 4.5f);
        pause.AddComponent<BoxCollider>();
        pause.AddComponent<Pause_Menu_Get_Name>();
        foreach (string name in new[] { "close", "home", "restart", "back", "rate", "fb" })
        {
            GameObject button = Make(name, pause);
            button.AddComponent<BoxCollider>().enabled = false;
            button.AddComponent<Pause_Menu_Get_Name>();
        }
    }

    static GameObject Key(MonoBehaviour room, string message, int number)
    {
        // Key number n goes to x -4 + 2n at y 0, so keys 1, 2 and 3 sit at -2, 0 and 2, and the
        // button passes n along with the message.
        GameObject key = Make("Key" + number, null, -4 + 2 * number, 0);
        Show(key, "Key");
        Button(key, room.gameObject, message, number);
        return key;
    }

    /// <summary>
    /// The 48 icons and items of a room's search, and the four icons Ico0 to Ico3 that show the set.
    /// </summary>
    static void Search<T>(List<Sprite> icons, List<GameObject> items, GameObject parent, GameObject iconParent, bool on) where T : MonoBehaviour
    {
        // Items fill an 8-column, 6-row grid from (-7, -3) in steps of 2 and 1.2, so item 10 sits
        // at (-3, -1.8). Icon i and Item i share the same index in the two lists.
        for (int i = 0; i < 48; i++)
        {
            icons.Add(Blank("Icon" + i));
            GameObject item = Make("Item" + i, parent, -7 + i % 8 * 2, -3 + i / 8 * 1.2f);
            Show(item, "Item" + i);
            item.AddComponent<BoxCollider>();
            // The on flag decides whether the check script starts enabled; the shine effect always
            // starts off.
            item.AddComponent<T>().enabled = on;
            item.AddComponent<_2dxFX_Shiny_Reflect>().enabled = false;
            items.Add(item);
        }
        for (int i = 0; i < 4; i++)
        {
            // Ico0 to Ico3 sit under the icon parent at x -3, -1, 1 and 3, y 4.2.
            Show(Make("Ico" + i, iconParent, -3 + 2 * i, 4.2f), "Ico");
        }
    }

    /// <summary>
    /// A cleaning tool: dragged by Drag, it cleans through the DustbinColl on its first child, whose
    /// collider is always on, or, for the web cleaner and the broom, only while it is held.
    /// </summary>
    static GameObject Tool(string name, bool wiping)
    {
        GameObject tool = Make(name, null, -12, 1);
        Show(tool, name);
        tool.AddComponent<Drag>();
        // The tip is a child, so it moves with the tool while the tool is dragged.
        GameObject tip = Make(name + "Tip", tool);
        tip.AddComponent<BoxCollider>().enabled = wiping;
        tip.AddComponent<DustbinColl>();
        return tool;
    }

    /// <summary>
    /// A mark for a tool to clean, its collider off until the tool is chosen.
    /// </summary>
    static GameObject Mark(string name, string tag, float x, float y)
    {
        GameObject mark = Make(name, null, x, y);
        mark.tag = tag;
        mark.AddComponent<BoxCollider>().enabled = false;
        return mark;
    }

    /// <summary>
    /// A shop picker's designs, its preview (its button off) and the placed object.
    /// </summary>
    static Sprite[] Design(NextSceneScript shop, string kind, int count, GameObject picker, string message)
    {
        // The sprites run from kind0 to kind(count - 1), and the preview under the picker starts
        // on the first one.
        Sprite[] designs = Blanks(kind, 0, count);
        GameObject preview = Make(kind + "Second", picker);
        preview.AddComponent<SpriteRenderer>().sprite = designs[0];
        // The preview's button sends the message with no parameter to the shop script, but it
        // starts disabled.
        Button(preview, shop.gameObject, message).enabled = false;
        // The placed object sits at the scene root and is named after the kind, with a sprite of
        // the same name.
        Show(Make(kind), kind);
        return designs;
    }

    static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0, bool active = true)
    {
        GameObject go = new GameObject(name);
        if (parent != null)
        {
            go.transform.SetParent(parent.transform);
        }
        // The position is set after parenting, so x and y are relative to the parent when there is
        // one.
        go.transform.localPosition = new Vector3(x, y, 0);
        // An inactive object also makes its children inactive in the hierarchy, which keeps Engine
        // from awakening them.
        go.SetActive(active);
        return go;
    }

    static Sprite Blank(string name)
    {
        // Only the name is set; the sprite has no image.
        return new Sprite { name = name };
    }

    static Sprite[] Blanks(string name, int first, int count)
    {
        // For example, Blanks("Open", 1, 3) gives Open1, Open2 and Open3.
        return Enumerable.Range(first, count).Select(i => Blank(name + i)).ToArray();
    }

    static SpriteRenderer Show(GameObject go, string sprite)
    {
        SpriteRenderer renderer = go.AddComponent<SpriteRenderer>();
        renderer.sprite = Blank(sprite);
        // The renderer is returned so callers can turn it off.
        return renderer;
    }

    static tk2dButton Button(GameObject go, GameObject target, string message, object parameter = null)
    {
        // Engine.Click and Drag deliver mouse messages only to an object with an enabled collider,
        // so this BoxCollider is what makes the button touchable; callers reach it with
        // GetComponent to turn it off.
        go.AddComponent<BoxCollider>();
        tk2dButton button = go.AddComponent<tk2dButton>();
        button.targetObject = target;
        button.messageName = message;
        button.parameter = parameter;
        return button;
    }
}
