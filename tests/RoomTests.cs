/*
 * Plays the three search rooms, scenes 3, 4 and 5, through scripted clicks, waits, messages and
 * key presses, and checks which scenes load, PlayerPrefs values and what is shown. The key tests
 * start a room directly. Enter first sets the Kitchen and StoreRoomSetting flags from scene 1, so
 * a room opens straight into its item search. Targets reads the four icons Ico0 to Ico3 to learn
 * which items must be found, and WaitForTheIcons polls until all four icons show again before a
 * new set is read.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RoomTests : Play
{
    [Fact]
    public void KitchenKeysTakenInEitherOrderSaveTheKitchenAndLoadTheStoreRoom()
    {
        Start(3);
        // Clicking the same key twice counts it once, so the label reads 1x.
        Run("click Key1", "click Key1");
        Assert.Equal("1x", Obj("KeysText").GetComponent<Text>().text);
        Assert.False(Obj("Key1").GetComponent<SpriteRenderer>().enabled);
        Run("click Key2");
        // The second key does not change the scene at once; after 1.1 s scene 4 is loaded and
        // KeyCount is 2.
        Assert.Equal(3, Application.loadedLevel);
        Run("wait 1.1");
        Assert.Equal(4, Application.loadedLevel);
        Assert.Equal(1, PlayerPrefs.GetInt("Kitchen"));
        Assert.Equal(2, PlayerPrefs.GetInt("KeyCount"));

        Start(3);
        // The reverse order, with a 1.5 s pause between the keys, ends the same way.
        Run("click Key2", "wait 1.5", "click Key1");
        Assert.Equal("2x", Obj("KeysText").GetComponent<Text>().text);
        Run("wait 1.1");
        Assert.Equal(4, Application.loadedLevel);
        Assert.Equal(1, PlayerPrefs.GetInt("Kitchen"));
    }

    [Fact]
    public void EachStoreRoomBoxGivesAKeyAndTheThirdKeyLoadsTheDoor()
    {
        Start(4);
        Run("click Key2");
        Assert.True(Obj("BlackScreen").activeSelf);
        Assert.Equal("Close2", Obj("Box").GetComponent<SpriteRenderer>().sprite.name);
        // While the black screen covers the room, no key button is on.
        Assert.False(ButtonOn("Key1") || ButtonOn("Key2") || ButtonOn("Key3"));
        Run("click Box", "wait 0.6");
        Assert.Equal("Open2", Obj("Box").GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal(1, Obj("Key").transform.localScale.x);
        Run("wait 1.4");
        Assert.False(Obj("BlackScreen").activeSelf);
        Assert.False(Obj("Two").GetComponent<SpriteRenderer>().enabled);
        Assert.True(Obj("One").GetComponent<SpriteRenderer>().enabled);
        Assert.True(ButtonOn("Key1") && ButtonOn("Key3"));
        Assert.False(ButtonOn("Key2"));
        Assert.Equal(1, PlayerPrefs.GetInt("KeyCount"));
        Assert.Equal("1x", Obj("KeysText").GetComponent<Text>().text);

        // The second and third keys take the count to 2 and then 3. Scene 4 is still loaded 0.9 s
        // after the last box click, and by 2.1 s scene 2 is loaded with both flags set.
        Run("click Key3", "click Box", "wait 2", "click Key1", "click Box", "wait 0.9");
        Assert.Equal(2, PlayerPrefs.GetInt("KeyCount"));
        Assert.Equal(4, Application.loadedLevel);
        Run("wait 1.2");
        Assert.Equal(3, PlayerPrefs.GetInt("KeyCount"));
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal(1, PlayerPrefs.GetInt("StoreRoomSetting"));
        Assert.Equal(1, PlayerPrefs.GetInt("KeyFull"));
    }

    [Fact]
    public void KitchenSearchCountsOnlyTheShownItemsAndDrawsFourNewOnesOnceAllAreFound()
    {
        Enter(3);
        Assert.False(Obj("Key1").activeSelf);
        Assert.True(Obj("FindingObjs").activeSelf && Obj("ScroolFind").activeSelf);
        string[] first = Targets();
        Assert.Equal(4, first.Distinct().Count());
        Assert.Equal("Icon" + first[1].Substring(4), Obj("Ico1").GetComponent<SpriteRenderer>().sprite.name);

        // This is the first name among Item0 to Item47 that is not a target; clicking it must
        // change nothing and leave the object in place.
        string wrong = Enumerable.Range(0, 48).Select(i => "Item" + i).First(name => !first.Contains(name));
        Run("click " + wrong);
        Assert.Equal(0, PlayerPrefs.GetInt("ItemCount"));
        Assert.NotNull(GameObject.Find(wrong));

        // A found item adds between 10 and 14 to ItemCount, hides only its own icon and removes
        // the item.
        Run("click " + first[1]);
        int count = PlayerPrefs.GetInt("ItemCount");
        Assert.InRange(count, 10, 14);
        Assert.Equal(count.ToString(), Obj("ItemsText").GetComponent<Text>().text);
        Assert.False(Obj("Ico1").GetComponent<SpriteRenderer>().enabled);
        Assert.True(Obj("Ico0").GetComponent<SpriteRenderer>().enabled);
        Assert.Null(GameObject.Find(first[1]));

        // Once all four are found, a fresh set of four is drawn with none repeated from the first
        // set, and the room stays loaded.
        Run("click " + first[0], "click " + first[2], "click " + first[3]);
        WaitForTheIcons();
        string[] second = Targets();
        Assert.Equal(4, second.Distinct().Count());
        Assert.Empty(second.Intersect(first));
        Assert.All(second, name => Assert.NotNull(GameObject.Find(name)));
        Assert.Equal(3, Application.loadedLevel);
    }

    [Theory]
    [InlineData(3, 4)]
    [InlineData(4, 5)]
    [InlineData(5, 3)]
    public void EightFoundSetsInARoomLoadTheNextRoom(int room, int next)
    {
        Enter(room);
        // Eight sets of four items make 32 finds, so at 10 to 14 each the count lands between 320
        // and 448.
        for (int set = 1; set <= 8; set++)
        {
            Assert.Equal(room, Application.loadedLevel);
            WaitForTheIcons();
            string[] targets = Targets();
            // set % 4 rotates the click order, e.g. set 1 clicks targets 1, 2, 3, 0, so across the
            // sets each icon position is found last.
            Run(targets.Skip(set % 4).Concat(targets.Take(set % 4)).Select(name => "click " + name).ToArray());
        }
        // The next scene is not loaded 0.9 s after the last find, but it is by 1.5 s.
        Run("wait 0.9");
        Assert.Equal(room, Application.loadedLevel);
        Run("wait 0.6");
        Assert.Equal(next, Application.loadedLevel);
        Assert.InRange(PlayerPrefs.GetInt("ItemCount"), 32 * 10, 32 * 14);
    }

    [Theory]
    [InlineData(3, "KitchenScript")]
    [InlineData(4, "StoreRoomScript")]
    [InlineData(5, "BedroomScript")]
    public void HintCostsFiveItemsAndShinesTheItemUnderTheLastIconStillShown(int room, string script)
    {
        Enter(room);
        string[] targets = Targets();
        Run("click " + targets[0]);
        int count = PlayerPrefs.GetInt("ItemCount");
        // The second HintBox, sent right after the first, costs nothing more, since only 5 is
        // taken.
        Run("send " + script + " HintBox", "send " + script + " HintBox", "wait 0.5");
        Assert.Equal(count - 5, PlayerPrefs.GetInt("ItemCount"));
        Assert.Equal((count - 5).ToString(), Obj("ItemsText").GetComponent<Text>().text);
        // With target 0 found, the hint shines the item under Ico3, the highest icon still shown.
        Assert.True(Obj(targets[3]).GetComponent<_2dxFX_Shiny_Reflect>().enabled);

        Run("click " + targets[3]);
        count = PlayerPrefs.GetInt("ItemCount");
        // Once target 3 is also found, the hint moves to target 2 and leaves target 1 dull.
        Run("send " + script + " HintBox", "wait 0.5");
        Assert.Equal(count - 5, PlayerPrefs.GetInt("ItemCount"));
        Assert.True(Obj(targets[2]).GetComponent<_2dxFX_Shiny_Reflect>().enabled);
        Assert.False(Obj(targets[1]).GetComponent<_2dxFX_Shiny_Reflect>().enabled);
    }

    [Fact]
    public void EscapeInAnyRoomLoadsTheMainMenu()
    {
        foreach (int room in new[] { 3, 4, 5 })
        {
            // Escape loads scene 1 from each of the three rooms.
            Start(room);
            Run("key Escape");
            Assert.Equal(1, Application.loadedLevel);
        }
    }

    /// <summary>
    /// Starts the room in its search, both key rounds done.
    /// </summary>
    void Enter(int room)
    {
        Start(1);
        PlayerPrefs.SetInt("Kitchen", 1);
        PlayerPrefs.SetInt("StoreRoomSetting", 1);
        // The flags are set before the load, so the room opens with both key rounds done.
        Run("load " + room);
    }

    /// <summary>
    /// Waits in 0.1 s steps until all four icons show again, and fails after 1000 steps, about 100
    /// s of game time.
    /// </summary>
    void WaitForTheIcons()
    {
        for (int waits = 0; !Enumerable.Range(0, 4).All(i => GameObject.Find("Ico" + i).GetComponent<SpriteRenderer>().enabled); waits++)
        {
            Assert.True(waits < 1000, "no new set of four was drawn");
            Run("wait 0.1");
        }
    }

    /// <summary>
    /// The items that the four icons name by their tags.
    /// </summary>
    static string[] Targets()
    {
        // Each icon's tag, minus its first character, is appended to Item, so a tag such as x12
        // names Item12.
        return Enumerable.Range(0, 4).Select(i => "Item" + GameObject.Find("Ico" + i).tag.Substring(1)).ToArray();
    }
}
