/*
 * Plays the menu, door, pause and sound flows through the host and checks the elnerex helpers on
 * fresh objects. Scene tests send messages and clicks, wait, then read positions, flags, the
 * loaded level and the printed output. Helper tests build objects with Made and run each helper
 * through Tweens, which calls it with an object's name and with the object itself. Results are
 * compared as text rounded by Text. Playing reports which named sound or particle objects are
 * playing.
 */
using System;
using System.Globalization;
using System.Linq;
using DG.Tweening;
using ralsanix;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    static readonly string[] PauseButtons = { "close", "home", "restart", "back", "rate", "fb" };
    /// <summary>
    /// Eighteen click sounds: click-1 to click-11, Click-12 with a capital, then click_1 to
    /// click_6, in the order Playing returns them.
    /// </summary>
    static readonly string[] Clicks = Enumerable.Range(1, 11).Select(i => "click-" + i).Append("Click-12")
        .Concat(Enumerable.Range(1, 6).Select(i => "click_" + i)).ToArray();
    /// <summary>
    /// Static and never reset, so each object Made creates gets a new name (Made1, Made2, …) and
    /// lookups by name cannot clash.
    /// </summary>
    static int made;

    [Fact]
    public void MainMenuStartsTheMusicZoomsOpensPagesGoesOnAndQuits()
    {
        Start(1);
        AudioSource music = Obj("BGS").GetComponent<AudioSource>();
        Assert.True(music.isPlaying);
        Run("send MainMenu DoneText", "send MainMenu M", "send MainMenu P");
        Assert.True(Obj("Zoom").GetComponent<Animator>().enabled);
        Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=Example+Studio", Printed);
        Assert.Contains("OpenURL https://studio.example/privacy-policy", Printed);
        Run("send MainMenu Next");
        Assert.Equal(2, Application.loadedLevel);
        Start(0);
        Run("key Escape");
        Assert.Contains("Quit", Printed);
    }

    [Fact]
    public void MenuTurnsTheMusicBackUpAfterTheDoorLoweredIt()
    {
        Start(2);
        AudioSource music = Obj("BGS").GetComponent<AudioSource>();
        Run("wait 1");
        // The door scene lowers the shared music to 0.3 within a second; loading the menu keeps it
        // playing and sets it back to 1.
        Assert.Equal(0.3f, music.volume);
        Run("load 1");
        Assert.True(music.isPlaying);
        Assert.Equal(1, music.volume);
    }

    [Fact]
    public void DoorShowsBlackAfterASecondAndOkOpensTheLockToTheKitchen()
    {
        Start(2);
        AudioSource music = Obj("BGS").GetComponent<AudioSource>();
        Assert.True(music.isPlaying);
        Run("wait 0.9");
        Assert.False(Obj("Black").activeSelf);
        Run("wait 0.1");
        Assert.True(Obj("Black").activeSelf);
        Assert.Equal(0.3f, music.volume);
        // After OkBtn the Ok button is back at scale 1 and scene 2 is still loaded with Black on.
        // Black goes off 0.1 s later, and a further click on the lock loads scene 3.
        Run("send LockScript OkEnable", "click LockCollide", "send LockScript OkBtn", "wait 0.4");
        Assert.Equal(1, Obj("Ok").transform.localScale.x);
        Assert.Equal(2, Application.loadedLevel);
        Assert.True(Obj("Black").activeSelf);
        Run("wait 0.1");
        Assert.False(Obj("Black").activeSelf);
        Assert.True(Obj("LockPress").GetComponent<SpriteRenderer>().enabled);
        Run("click LockCollide");
        Assert.Equal(3, Application.loadedLevel);
    }

    [Fact]
    public void DoorWithEveryKeyZoomsOnTheKeysThenGoesToTheHouse()
    {
        Start(1);
        PlayerPrefs.SetInt("KeyFull", 1);
        Run("load 2");
        Assert.All(Enumerable.Range(0, 5), i => Assert.True(Obj("Keyss" + i).activeSelf));
        // With KeyFull set, all five keys show. By 3.4 s the camera has zoomed to 2 at x 2.6, and
        // scene 6 is loaded three seconds later.
        Run("wait 3.4");
        GameObject camera = Obj("tk2dCamera");
        Assert.Equal(2, camera.GetComponent<tk2dCamera>().ZoomFactor, 2);
        Assert.Equal(2.6f, camera.transform.position.x, 2);
        Assert.False(Obj("Black").activeSelf);
        Run("wait 3");
        Assert.Equal(6, Application.loadedLevel);
    }

    [Fact]
    public void PauseSlidesTheButtonsOutAndCloseHidesThemAgain()
    {
        Start(3);
        Run("click PauseBtn", "wait 0.5");
        Assert.Single(Playing(Clicks));
        Assert.Equal(-3.07f, Obj("close").transform.localPosition.y, 2);
        Assert.Equal(0.86f, Obj("home").transform.localPosition.x, 2);
        Assert.All(PauseButtons, b => Assert.True(Obj(b).GetComponent<BoxCollider>().enabled));
        Assert.True(Obj("Ads").activeSelf);
        Run("click fb", "wait 0.5");
        Assert.Contains("OpenURL https://www.facebook.com/publisher-a/", Printed);
        Run("click close", "wait 0.5", "click home", "wait 0.5");
        Assert.All(PauseButtons, b => Assert.False(Obj(b).GetComponent<BoxCollider>().enabled));
        Assert.False(Obj("Ads").activeSelf);
        Assert.Equal("0,0,0", Text(Obj("close").transform.localPosition));
        Assert.Equal(3, Application.loadedLevel);
    }

    [Theory]
    [InlineData(4, "home", "Scene 0")]
    [InlineData(5, "back", "Scene 1")]
    [InlineData(6, "rate", "OpenURL https://play.google.com/store/apps/details?id=APP_PACKAGE_ID")]
    [InlineData(7, "restart", "Scene 7")]
    public void PauseButtonActsHalfASecondAfterItsClick(int scene, string button, string done)
    {
        Start(scene);
        // before records how much output already exists, so the checks see only this run's output.
        // The action must be absent at 0.4 s and present at 0.5 s.
        int before = Printed.Length;
        Run("click PauseBtn", "click " + button, "wait 0.4");
        Assert.DoesNotContain(done, Printed.Substring(before));
        Run("wait 0.1");
        Assert.Contains(done, Printed.Substring(before));
    }

    [Fact]
    public void MusicAndWhatIsKeptUnderItSurviveEveryLoad()
    {
        Start(3);
        GameObject music = Obj("BGS"), hit = Obj("Hit_03");
        Run("click PauseBtn", "click restart", "wait 0.5", "click PauseBtn", "click back", "wait 0.5", "send MainMenu Next");
        Assert.Equal(2, Application.loadedLevel);
        // Assert.Same shows that the music and the effect under it are the very same objects after
        // three loads.
        Assert.Same(music, GameObject.Find("BGS"));
        Assert.Same(hit, GameObject.Find("Hit_03"));
        Assert.Same(music.transform, hit.transform.parent);
    }

    [Fact]
    public void SoundHelpersPlayAClickTheirVoiceOrTheirEffects()
    {
        Start(1);
        elnerex.click();
        Assert.Single(Playing(Clicks));
        for (int i = 0; i < 400; i++)
        {
            elnerex.click();
        }
        // Each call plays one click sound. After 401 calls all eighteen are expected to be
        // playing, compared in list order.
        Assert.Equal(Clicks, Playing(Clicks));
        string[] voices = { "Amazing", "Amazing you did it", "Fantastic", "Great job", "Nice work", "Very good", "Outstanding", "Splendid" };
        Action[] praise = { elnerex.amazing, elnerex.amazing_u, elnerex.fantastic, elnerex.good_job, elnerex.nice, elnerex.very_good, elnerex.outstanding, elnerex.splendid };
        for (int i = 0; i < praise.Length; i++)
        {
            praise[i]();
            // Each praise helper adds its own voice while the earlier voices keep playing, so the
            // playing list grows by one each time.
            Assert.Equal(voices.Take(i + 1), Playing(voices));
        }
        string[] effects = { "particle_1", "particles_3", "particles_set_1", "particles_set_2", "last_2 (1)", "Hit_03" };
        Action[] particles = { elnerex.particles_1, elnerex.particles_2, elnerex.particles_3 };
        string[] played = { "particle_1,particles_set_1,last_2 (1)", "particles_3,particles_set_2,last_2 (1)", "particles_3,last_2 (1)" };
        for (int i = 0; i < particles.Length; i++)
        {
            Start(1);
            particles[i]();
            Assert.Equal(played[i], string.Join(",", Playing(effects)));
        }
        GameObject target = Made();
        elnerex.hit(target.name);
        // hit with a name moves Hit_03 to that object, at 1,-1,5, and plays it; hit with the
        // object follows the moved target to 4,2,0.
        Assert.Equal("1,-1,5", Text(Obj("Hit_03").transform.position));
        Assert.True(Obj("Hit_03").GetComponent<ParticleSystem>().isPlaying);
        target.transform.position = new Vector3(4, 2, 0);
        elnerex.hit(target);
        Assert.Equal("4,2,0", Text(Obj("Hit_03").transform.position));
    }

    [Fact]
    public void MoveHelpersTakeTheirObjectThereOverTheirTime()
    {
        Start(1);
        // Halfway through a one-second move from 1,-1,5 toward 3,-2, the object is at 2,-1.5,5;
        // move_x and move_y change only their own axis.
        Tweens(t => t.position, "2,-1.5,5", o => elnerex.move(o, 3, -2, 1));
        Tweens(t => t.position, "2,-1,5", o => elnerex.move_x(o, 3, 1));
        Tweens(t => t.position, "1,1,5", o => elnerex.move_y(o, 3, 1));
        GameObject target = new GameObject("Target");
        target.transform.position = new Vector3(3, 1, 5);
        // The conditional passes "Target" when Tweens hands a string and the target object
        // otherwise. Halfway from 1,-1,5 to 3,1,5 both objects are at 2,0,5. They still end at
        // 3,1,5 after the target moves to 9,9,9, so the goal is fixed when the move starts.
        GameObject[] moved = Tweens(t => t.position, "2,0,5", o => elnerex.move_to(o, o is string ? "Target" : (dynamic)target, 1));
        target.transform.position = new Vector3(9, 9, 9);
        Run("wait 0.5");
        Assert.All(moved, go => Assert.Equal("3,1,5", Text(go.transform.position)));
        iTweenPath path = new GameObject("Path").AddComponent<iTweenPath>();
        path.pathName = "way";
        path.nodes.Add(new Vector3(1, 3, 5));
        path.nodes.Add(new Vector3(3, 3, 5));
        Tweens(t => t.position, "1,2,5", o => elnerex.move_path(o, "way", 1));
        GameObject called = Made();
        // The coroutine needs a MonoBehaviour to run on, so the scene's MainMenu hosts it. The
        // object reads 1,1,5 after 1.5 s and 1,4,5 after 3 s.
        UnityEngine.Object.FindObjectOfType<MainMenu>().StartCoroutine(elnerex.call_out_fun(called));
        Run("wait 1.5");
        Assert.Equal("1,1,5", Text(called.transform.position));
        Run("wait 1.5");
        Assert.Equal("1,4,5", Text(called.transform.position));
    }

    [Fact]
    public void TurnHelpersTurnToOrByTheirAngleAndShakesStartAgainEachTime()
    {
        Start(1);
        // rotate goes from the starting 30 degrees toward 90 and reads 60 at half time; rotate_by
        // is read after only 0.2 s.
        Tweens(t => t.eulerAngles, "0,0,60", o => elnerex.rotate(o, 90, 1));
        Tweens(t => t.eulerAngles, "0,0,170", o => elnerex.rotate_by(o, 360), "0.2");
        Tweens(t => t.eulerAngles, "2.5,5,30", o => elnerex.shake(o, 10, 20, 0.4f));
        Tweens(t => t.eulerAngles, "2.5,0,30", o => elnerex.shake_x(o, 10, 0.4f));
        Tweens(t => t.eulerAngles, "0,2.5,30", o => elnerex.shake_y(o, 10, 0.4f));
        Tweens(t => t.eulerAngles, "0,0,25", o => elnerex.shake_z(o, 10, 0.4f));
    }

    [Fact]
    public void ScaleHelpersScaleOverTheirTimeAndPopUpPulsesUntilStopped()
    {
        Start(1);
        // Scaling from 1 toward 3 by 2 over one second reads 2,1.5 halfway; the one-axis helpers
        // leave the other axis at 1.
        Tweens(t => t.localScale, "2,1.5,1", o => elnerex.scale(o, 3, 2, 1));
        Tweens(t => t.localScale, "2,1,1", o => elnerex.scale_x(o, 3, 1));
        Tweens(t => t.localScale, "1,2,1", o => elnerex.scale_y(o, 3, 1));
        // pop_up has shrunk to 0.92 by 0.8 s. pop_Stop, called by name and by object, ends the
        // pulse, and 0.6 s later both objects are back at 1.
        GameObject[] popped = Tweens(t => t.localScale, "0.92,0.92,1", o => elnerex.pop_up(o), "0.8");
        elnerex.pop_Stop(popped[0].name);
        elnerex.pop_Stop(popped[1]);
        Run("wait 0.6");
        Assert.All(popped, go => Assert.Equal("1,1,1", Text(go.transform.localScale)));
    }

    [Fact]
    public void IsSameOrSubclassOfHoldsForTheTypeAndItsSubclassesOnly()
    {
        Start(1);
        Component music = Obj("BGS").GetComponent<AudioSource>();
        // True for the component's own type and for a base class; false for an unrelated type and
        // for a null component.
        Assert.True(music.IsSameOrSubclassOf<AudioSource>());
        Assert.True(music.IsSameOrSubclassOf<Behaviour>());
        Assert.False(music.IsSameOrSubclassOf<Collider>());
        Assert.False(((Component)null).IsSameOrSubclassOf<Component>());
    }

    /// <summary>
    /// Tweens one new object by its name and one by itself (both overloads), and reads both after the wait.
    /// </summary>
    GameObject[] Tweens(Func<Transform, Vector3> read, string expected, Action<dynamic> tween, string wait = "0.5")
    {
        // The dynamic argument sends the string or the GameObject to whichever helper overload
        // matches it at run time.
        GameObject[] both = { Made(), Made() };
        tween(both[0].name);
        tween(both[1]);
        Run("wait " + wait);
        Assert.All(both, go => Assert.Equal(expected, Text(read(go.transform))));
        return both;
    }

    /// <summary>
    /// A new object at 1,-1,5, turned 30 degrees about z.
    /// </summary>
    static GameObject Made()
    {
        GameObject go = new GameObject("Made" + ++made);
        go.transform.position = new Vector3(1, -1, 5);
        go.transform.eulerAngles = new Vector3(0, 0, 30);
        return go;
    }

    static string[] Playing(string[] names)
    {
        // For an object without an AudioSource, ?. gives null and ?? falls back to its
        // ParticleSystem. Where keeps the given order, so results compare against the list or a
        // prefix of it.
        return names.Where(n => Obj(n).GetComponent<AudioSource>()?.isPlaying ?? Obj(n).GetComponent<ParticleSystem>().isPlaying).ToArray();
    }

    static string Text(Vector3 v)
    {
        // Rounds each component to two places and prints any zero, negative zero included, as 0.
        // So -0 reads 0 and 0.92f reads 0.92, with a dot in any culture.
        return string.Join(",", new[] { v.x, v.y, v.z }.Select(f => Math.Round(f, 2)).Select(d => d == 0 ? "0" : d.ToString(CultureInfo.InvariantCulture)));
    }
}
