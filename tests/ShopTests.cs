/*
 * Opens the house scene, 6, in its cleaned state with a chosen coin count held in ItemCount. The
 * tests then drive its design pickers by sending tab and arrow messages and clicking the preview
 * object. Each picker has a base price that grows by 55 per design step. Buying takes that price
 * from ItemCount and sets a Name flag for the design; after that the label reads Open and placing
 * the design again is free. A design dearer than the coins turns the preview button off. The last
 * tests cover leaving the house and the Box text timer.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests : Play
{
    /// <summary>
    /// The house once it is cleaned (CleaningSet 1), with that many coins.
    /// </summary>
    void OpenShop(int coins)
    {
        Start(1);
        PlayerPrefs.SetInt("CleaningSet", 1);
        PlayerPrefs.SetInt("ItemCount", coins);
        Run("load 6");
    }

    static string Label(string name)
    {
        return Obj(name).GetComponent<Text>().text;
    }

    static string SpriteOf(string name)
    {
        return Obj(name).GetComponent<SpriteRenderer>().sprite.name;
    }

    [Fact]
    public void BuyingAWallChargesItsPriceOnceAndPlacingItAgainIsFree()
    {
        OpenShop(1000);
        // Boxes 1 opens the wall tab, and one step right shows Wall1 at 355, which is 300 plus 55.
        Run("send Cleaning Boxes 1", "send NextSceneScript RightWall 1");
        Assert.Equal("355", Label("TextAll0"));
        Assert.Equal("Wall1", SpriteOf("WallSecond"));
        // Buying places the design on the wall and takes 355 from 1000, leaving 645.
        Run("click WallSecond");
        Assert.Equal("Wall1", SpriteOf("Wall"));
        Assert.Equal(645, PlayerPrefs.GetInt("ItemCount"));
        Assert.Equal("645", Label("TextAll1"));
        Assert.Equal(1, PlayerPrefs.GetInt("Namewall1"));

        // Reopening the tab starts back at Wall0. Stepping to the bought Wall1 shows Open, and a
        // second placement charges nothing.
        Run("send Cleaning Boxes 1");
        Assert.Equal("Wall0", SpriteOf("WallSecond"));
        Assert.Equal("300", Label("TextAll0"));
        Run("send NextSceneScript RightWall 1");
        Assert.Equal("Open", Label("TextAll0"));
        Run("click WallSecond");
        Assert.Equal(645, PlayerPrefs.GetInt("ItemCount"));
    }

    [Fact]
    public void ADesignDearerThanTheCoinsTurnsItsButtonOffAndChargesNothing()
    {
        OpenShop(300);
        Run("send Cleaning Boxes 1");
        Assert.True(ButtonOn("WallSecond"));
        // Wall1 at 355 costs more than the 300 coins, so the button goes off and the wall keeps
        // its plain sprite.
        Run("send NextSceneScript RightWall 1", "click WallSecond");
        Assert.False(ButtonOn("WallSecond"));
        Assert.Equal("Wall", SpriteOf("Wall"));
        Assert.Equal(300, PlayerPrefs.GetInt("ItemCount"));
        Assert.Equal(0, PlayerPrefs.GetInt("Namewall1"));

        // Stepping back to Wall0 at 300 turns the button on again, and buying it uses every coin.
        Run("send NextSceneScript RightWall 2");
        Assert.True(ButtonOn("WallSecond"));
        Run("click WallSecond");
        Assert.Equal(0, PlayerPrefs.GetInt("ItemCount"));
    }

    [Fact]
    public void TheWallTabShowsABoughtWallAsOpenAfterBrowsingFloors()
    {
        OpenShop(300);
        // Buying Wall0 uses all 300 coins. After browsing floors and returning, the wall tab still
        // shows it as Open with the button on, though no coins remain.
        Run("send Cleaning Boxes 1", "click WallSecond");
        Run("send Cleaning Boxes 2", "send NextSceneScript Right 1", "send Cleaning Boxes 1");
        Assert.Equal("Open", Label("TextAll0"));
        Assert.True(ButtonOn("WallSecond"));
    }

    [Fact]
    public void EveryPickerShowsItsPriceStepsWithinItsDesignsAndPlacesTheChosenOne()
    {
        OpenShop(10000);
        (string tabs, string arrow, string kind, string key, int price, int designs)[] pickers =
        {
            ("Boxes 1", "RightWall", "Wall", "Namewall", 300, 5),
            ("Boxes 2", "Right", "Floor", "Name", 400, 5),
            ("Boxes 3;FurnitureSelection 1", "RightTable", "Table", "NameTable", 320, 4),
            ("Boxes 3;FurnitureSelection 2", "RightChair", "Chair", "NameChair", 410, 4),
            ("Boxes 4;AccesSelection 1", "RightFlower", "Flower", "NameFlower", 100, 3),
            ("Boxes 4;AccesSelection 2", "RightLamp", "Lamp", "NameLamp", 150, 3),
            ("Boxes 4;AccesSelection 3", "RightPhone", "Phone", "NamePhone", 50, 4),
        };
        // Each entry lists the tab messages split by semicolons, the arrow, the sprite and key
        // prefixes, the base price and the number of designs.
        foreach ((string tabs, string arrow, string kind, string key, int price, int designs) in pickers)
        {
            foreach (string tab in tabs.Split(';'))
            {
                Run("send Cleaning " + tab);
            }
            // A step back from the first design still shows the base price.
            Run("send NextSceneScript " + arrow + " 2");
            Assert.Equal("" + price, Label("TextAll0"));
            // As many forward steps as there are designs end on the last design, so stepping does
            // not go past it; for walls that is Wall4 at 300 + 55 × 4 = 520.
            for (int i = 0; i < designs; i++)
            {
                Run("send NextSceneScript " + arrow + " 1");
            }
            int last = designs - 1;
            Assert.Equal(kind + last, SpriteOf(kind + "Second"));
            Assert.Equal("" + (price + 55 * last), Label("TextAll0"));

            int coins = PlayerPrefs.GetInt("ItemCount");
            // One step back and a click buys design last - 1, e.g. Wall3 for 465, and sets its
            // flag.
            Run("send NextSceneScript " + arrow + " 2", "click " + kind + "Second");
            Assert.Equal(kind + (last - 1), SpriteOf(kind));
            Assert.Equal(coins - price - 55 * (last - 1), PlayerPrefs.GetInt("ItemCount"));
            Assert.Equal(1, PlayerPrefs.GetInt(key + (last - 1)));
        }
    }

    [Fact]
    public void TheHouseIsLeftForTheDressUpARandomRoomOrTheMenu()
    {
        // Dressing loads scene 7, StartScene loads one of the rooms and sets Box to 1, and Escape
        // returns to scene 1.
        Start(6);
        Run("send Cleaning Dressing");
        Assert.Equal(7, Application.loadedLevel);

        Start(6);
        Run("send Cleaning StartScene");
        Assert.Contains(Application.loadedLevel, new[] { 3, 4, 5 });
        Assert.Equal(1, PlayerPrefs.GetInt("Box"));

        Start(6);
        Run("key Escape");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void TheBoxStaysHiddenOnceSeenAndItsTextShowsForTenSeconds()
    {
        Start(6);
        // With Box set, the house opens with the box hidden. textshown shows it: still visible at
        // 9.9 s and hidden by 10.1 s.
        Run("send Cleaning StartScene", "load 6");
        Assert.False(Obj("Box").activeSelf);
        Run("send Cleaning textshown", "wait 9.9");
        Assert.True(Obj("Box").activeSelf);
        Run("wait 0.2");
        Assert.False(Obj("Box").activeSelf);
    }
}
