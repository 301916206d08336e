/*
 * Checks that leaving the splash, scene 0, for the menu keeps the same music source playing.
 */
using UnityEngine;
using Xunit;

public class StartTests : Play
{
    [Fact]
    public void NextFromTheSplashReachesTheMenuWithTheMusicStillPlaying()
    {
        Start(0);
        AudioSource music = Obj("BGS").GetComponent<AudioSource>();
        Run("wait 1", "send MainMenu Next");
        Assert.Equal(1, Application.loadedLevel);
        Assert.Contains("Scene 1", Printed);
        // The same component instance proves BGS was not recreated by the scene load.
        Assert.Same(music, Obj("BGS").GetComponent<AudioSource>());
        Assert.True(music.isPlaying);
        Assert.NotNull(GameObject.Find("CheckRating"));
    }
}
