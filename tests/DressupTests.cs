/*
 * Checks the dress-up scene (scene 7) through messages sent to its Dressup object. The tab buttons
 * swap the two panels and scroll the list to its end. Next moves in only after both a hair and a
 * dress are picked.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DressupTests : Play
{
    [Fact]
    public void TheTabsSwitchPanelsAndScrollTheListToItsEndAfterHalfASecond()
    {
        Start(7);
        ScrollRect list = Obj("P").GetComponent<ScrollRect>();
        Run("send Dressup Btn 2");
        Assert.False(Obj("Panels0").activeSelf);
        Assert.True(Obj("Panels1").activeSelf);
        Run("wait 0.4");
        // At 0.4 s the list still sits at the top (1); by 1.4 s it is partway, and by 2.6 s both
        // scroll positions are 0.
        Assert.Equal(1, list.verticalNormalizedPosition);
        Run("wait 1");
        Assert.InRange(list.verticalNormalizedPosition, 0.3f, 0.7f);
        Run("wait 1.2");
        Assert.Equal(0, list.horizontalNormalizedPosition);
        Assert.Equal(0, list.verticalNormalizedPosition);

        Run("send Dressup Btn 1");
        Assert.True(Obj("Panels0").activeSelf);
        Assert.False(Obj("Panels1").activeSelf);
    }

    [Fact]
    public void NextSlidesInOnlyOnceBothADressAndAHairArePicked()
    {
        Start(7);
        Run("send Dressup Wal 6");
        Assert.True(Obj("Back").GetComponent<SpriteRenderer>().enabled);
        Assert.Equal("Hairs", Obj("Hairs").GetComponent<SpriteRenderer>().sprite.name);
        Run("send Dressup Wal 3", "wait 1.5");
        Assert.Equal("Hair3", Obj("Hairs").GetComponent<SpriteRenderer>().sprite.name);
        Assert.False(Obj("Back").GetComponent<SpriteRenderer>().enabled);
        // Picking only a hair leaves Next off screen at x -12; after the dress it comes in to
        // -3.88.
        Assert.Equal(-12, Obj("Next").transform.position.x);

        Run("send Dressup Kapry 2", "wait 1.5");
        Assert.Equal("Dress2", Obj("Dress").GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal(-3.88f, Obj("Next").transform.position.x, 0.001f);
        Run("send Dressup rateus", "send Dressup next");
        Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=", Printed);
        Assert.Equal(6, Application.loadedLevel);
    }
}
