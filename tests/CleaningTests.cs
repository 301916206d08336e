/*
 * Drives the cleaning scene through the host with typed commands, as a player would, and checks
 * the scene between steps. The long test works through the stages in order: trash into the bin,
 * webs, hand marks, dust, then water. After each stage it checks that the next stage's icon has
 * come up, and at the end that CleaningSet was saved. DragOnto turns a target's current position
 * into a drag command, and Clean repeats it for each mark still present. The second test starts
 * with CleaningSet already 1.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

public class CleaningTests : Play
{
    /// <summary>
    /// Drags the object onto where the other one is.
    /// </summary>
    void DragOnto(string name, string onto)
    {
        Vector3 at = GameObject.Find(onto).transform.position;
        // InvariantCulture writes fractional coordinates with a dot, so a position such as -2.81
        // gives the same command text on a machine whose culture uses a comma.
        Run(string.Format(CultureInfo.InvariantCulture, "drag {0} {1} {2}", name, at.x, at.y));
    }

    /// <summary>
    /// Drags the tool onto each mark that is left; a drag cleans every mark its way crosses.
    /// </summary>
    void Clean(string tool, string marks, int count)
    {
        for (int i = 1; i <= count; i++)
        {
            // An earlier drag may already have removed this mark; Find would then return null and
            // DragOnto would throw on its transform.
            if (GameObject.Find(marks + i) != null)
            {
                DragOnto(tool, marks + i);
            }
        }
    }

    [Fact]
    public void CleaningTheHouseStageByStageSavesCleaningSetAndReloadsTheHouse()
    {
        Start(1);
        Run("load 6", "wait 1.1");
        Assert.True(Obj("BlackScreeen").activeSelf);
        Run("send Cleaning OkBtn", "wait 0.6", "send AnimationObj StopObjs", "send AnimationObj StopObjs");
        Assert.False(Obj("BlackScreeen").activeSelf);
        Assert.True(Obj("1").GetComponent<BoxCollider>().enabled);
        Assert.True(Obj("12").GetComponent<_2dxFX_Shiny_Reflect>().enabled);

        Run("drag 1 0 -4");
        Assert.Equal(-1, Obj("1").transform.position.x);
        Assert.NotNull(Obj("1").GetComponent<Drag>());
        DragOnto("1", "DustBin");
        Run("wait 0.3");
        // The bin's cap stands open at 78 degrees 0.3 s after the drop; one second later it is
        // shut again and item 1 no longer exists.
        Assert.Equal(78, Obj("Cap").transform.eulerAngles.z);
        Run("wait 1");
        Assert.Null(GameObject.Find("1"));
        Assert.Equal(0, Obj("Cap").transform.eulerAngles.z);
        for (int i = 2; i <= 12; i++)
        {
            DragOnto("" + i, "DustBin");
        }
        Run("wait 1.5");
        Assert.Equal(-8, Obj("DustBin").transform.position.y);
        Assert.Equal(-2.81f, Obj("WebIcon").transform.position.y, 2);

        Run("click HandIcon", "click WebIcon", "wait 1.1");
        Assert.Equal(-12, Obj("HandCleaner").transform.position.x);
        Assert.Equal(-3.79f, Obj("WebCleaner").transform.position.x, 2);
        Vector3 picked = Obj("WebCleaner").transform.position;
        // A drag to 0,-4 crosses none of the eight web marks: all of them stay, the cleaner goes
        // back to where the click put it, and its tip collider is off.
        Run("drag WebCleaner 0 -4");
        Assert.Equal(8, Marks("MaskWeb", 8));
        Assert.Equal(picked.x, Obj("WebCleaner").transform.position.x);
        Assert.Equal(picked.y, Obj("WebCleaner").transform.position.y);
        Assert.False(Obj("WebCleanerTip").GetComponent<BoxCollider>().enabled);
        Clean("WebCleaner", "MaskWeb", 8);
        Run("wait 0.1");
        Assert.Null(GameObject.Find("Web"));
        Assert.True(ButtonOn("HandIcon"));

        Run("click HandIcon", "wait 1.1");
        Clean("HandCleaner", "HandMask", 9);
        Run("wait 1");
        Assert.Null(GameObject.Find("Handlayer"));
        Assert.Equal(-2.81f, Obj("BroomIcon").transform.position.y, 2);

        Run("click BroomIcon", "wait 1.1", "drag Broom 0 4");
        Assert.Equal(1, Obj("Dust").GetComponent<SpriteRenderer>().color.a);
        DragOnto("Broom", "Dust");
        Assert.True(Obj("Dust").GetComponent<SpriteRenderer>().color.a < 0);
        Assert.Equal(-9, Obj("WaterIcon").transform.position.y);
        DragOnto("Broom", "Dust");
        Run("wait 1.5");
        Assert.Equal(-2.81f, Obj("WaterIcon").transform.position.y, 2);

        Run("click WaterIcon", "wait 1.1");
        Clean("WaterCleaner", "WaterM", 2);
        // CleaningSet is still 0 right after the last water mark and reads 1 after two more
        // seconds.
        Assert.Equal(0, PlayerPrefs.GetInt("CleaningSet"));
        Run("wait 2");
        Assert.Equal(1, PlayerPrefs.GetInt("CleaningSet"));
        Assert.DoesNotContain("Exception", Printed);
        // Split length minus one counts the occurrences: "Scene 6" is printed once for the first
        // load and once more when the house reloads.
        Assert.Equal(2, Printed.Split("Scene 6").Length - 1);
        Assert.False(Obj("PriviousScene").activeSelf);
    }

    /// <summary>
    /// How many of the marks are left.
    /// </summary>
    static int Marks(string name, int count)
    {
        int left = 0;
        for (int i = 1; i <= count; i++)
        {
            left += GameObject.Find(name + i) == null ? 0 : 1;
        }
        return left;
    }

    /// <summary>
    /// With CleaningSet already 1, the way back stays off and all three way-on objects show. The
    /// Box text lasts past 7.9 s and hides once DoneText is sent at 8.1 s, and a saved Box flag
    /// keeps it hidden on the next load.
    /// </summary>
    [Fact]
    public void AfterCleaningTheWayOnShowsAndTheBoxTextHides()
    {
        Start(1);
        PlayerPrefs.SetInt("CleaningSet", 1);
        Run("load 6");
        Assert.False(Obj("PriviousScene").activeSelf);
        Assert.True(Obj("NextScene0").activeSelf && Obj("NextScene1").activeSelf && Obj("NextScene2").activeSelf);
        Assert.True(Obj("Box").activeSelf);
        Run("wait 7.9");
        Assert.True(Obj("Box").activeSelf);
        Run("wait 0.2", "send Cleaning DoneText");
        Assert.False(Obj("Box").activeSelf);
        Assert.Equal(1, Obj("ok").transform.localScale.x);

        PlayerPrefs.SetInt("Box", 1);
        Run("load 6");
        Assert.False(Obj("Box").activeSelf);
    }
}
