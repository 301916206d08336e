/*
 * Serves the remote config from a temporary folder through a file URI on Scenes.ConfigUrl. Checks
 * what the splash scene saves and how the rating prompt and the promo panels use the saved values.
 * Config can leave out one key or point one slot at the app's own id. Png makes each image's pixel
 * size name its slot, and Shown reads that size back from the sprite on screen. Dispose deletes
 * each test's folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RemoteConfigTests : Play, IDisposable
{
    /// <summary>
    /// A new empty folder for each test instance, so one test's files never feed another.
    /// </summary>
    readonly string folder = Directory.CreateTempSubdirectory().FullName;

    public void Dispose()
    {
        Directory.Delete(folder, true);
    }

    /// <summary>
    /// A plist of the shape the remote config serves: CanRate, CanshowCustomPopup, then Game1Url to
    /// Game7Url and Image1Url to Image7Url, slot n's image a PNG of n × 10 by n × 5.
    /// </summary>
    string Config(string popup, string missingKey = null, int sameAppSlot = 0)
    {
        List<(string key, string value)> pairs = new List<(string, string)> { ("CanRate", "YES"), ("CanshowCustomPopup", popup) };
        for (int slot = 1; slot <= 7; slot++)
        {
            // The sameAppSlot slot gets the app's own id; the promo tests then expect slot 7 where
            // slot 3 would be.
            pairs.Add(("Game" + slot + "Url", slot == sameAppSlot ? AdsIds.appId : "https://game" + slot + ".example/"));
        }
        for (int slot = 1; slot <= 7; slot++)
        {
            pairs.Add(("Image" + slot + "Url", Png(slot)));
        }
        string path = Path.Combine(folder, "config.plist");
        // Leaving out the missingKey pair lets a test see how the reader handles a plist without
        // that key.
        File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<plist version=\"1.0\">\n<dict>\n"
            + string.Concat(pairs.Where(pair => pair.key != missingKey).Select(pair => Pair(pair.key, pair.value))) + "</dict>\n</plist>\n");
        return new Uri(path).AbsoluteUri;
    }

    static string Pair(string key, string value)
    {
        return "\t<key>" + key + "</key>\n\t<string>" + value + "</string>\n";
    }

    /// <summary>
    /// Slot n's image: the PNG signature and an IHDR chunk of n × 10 by n × 5.
    /// </summary>
    string Png(int slot)
    {
        string path = Path.Combine(folder, "icon" + slot + ".png");
        // Slot 7, the largest, gives 70 by 35, which still fits a byte; Shown then reads it as
        // 70x35.
        byte[] header = { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A, 0, 0, 0, 13, 0x49, 0x48, 0x44, 0x52, 0, 0, 0, (byte)(slot * 10), 0, 0, 0, (byte)(slot * 5), 8, 6, 0, 0, 0 };
        uint crc = 0xFFFFFFFF;
        // Bitwise standard CRC-32 over every byte after the first twelve. -(int)(crc & 1) is all
        // ones when the low bit is set and zero otherwise, so the polynomial is XORed in only for
        // a set bit.
        foreach (byte b in header.Skip(12))
        {
            crc ^= b;
            for (int bit = 0; bit < 8; bit++)
            {
                crc = (crc >> 1) ^ (0xEDB88320 & (uint)-(int)(crc & 1));
            }
        }
        crc = ~crc;
        // The checksum is appended most significant byte first.
        File.WriteAllBytes(path, header.Concat(new[] { (byte)(crc >> 24), (byte)(crc >> 16), (byte)(crc >> 8), (byte)crc }).ToArray());
        return new Uri(path).AbsoluteUri;
    }

    static string Shown(string name)
    {
        Sprite shown = Obj(name).GetComponent<Image>().overrideSprite;
        return shown.rect.width + "x" + shown.rect.height;
    }

    [Fact]
    public void TheSplashSavesTheConfigAndTheRatingFlag()
    {
        Scenes.ConfigUrl = Config("YES");
        Start(0);
        Run("wait 0.5");
        Assert.Equal("YES", PlayerPrefs.GetString("CanshowCustomPopup"));
        Assert.Equal("YES", PlayerPrefs.GetString("CanRate"));
        for (int slot = 1; slot <= 7; slot++)
        {
            Assert.Equal("https://game" + slot + ".example/", PlayerPrefs.GetString("Game" + slot + "Url"));
            Assert.Equal(Png(slot), PlayerPrefs.GetString("Image" + slot + "Url"));
        }
    }

    [Fact]
    public void AFailedFetchSavesNothingAndAMissingKeyStopsTheSaving()
    {
        Start(1);
        PlayerPrefs.SetString("CanshowCustomPopup", "NO");
        PlayerPrefs.SetString("Game1Url", "earlier");
        PlayerPrefs.SetString("CanRate", "earlier");
        // A file URI to a file that does not exist makes the fetch fail, so the earlier values
        // stay.
        Scenes.ConfigUrl = new Uri(Path.Combine(folder, "missing.plist")).AbsoluteUri;
        Run("load 0", "wait 0.5");
        Assert.Equal("NO", PlayerPrefs.GetString("CanshowCustomPopup"));
        Assert.Equal("earlier", PlayerPrefs.GetString("Game1Url"));
        Assert.Equal("earlier", PlayerPrefs.GetString("CanRate"));

        Scenes.ConfigUrl = Config("YES", "Image4Url");
        Run("load 0", "wait 0.5");
        // Saving goes slot by slot, game URL then image URL. Without Image4Url, Game4Url and
        // Image3Url are already saved when KeyNotFoundException is printed. Image4Url and Game5Url
        // stay empty.
        Assert.Contains("KeyNotFoundException", Printed);
        Assert.Equal("YES", PlayerPrefs.GetString("CanshowCustomPopup"));
        Assert.Equal("https://game4.example/", PlayerPrefs.GetString("Game4Url"));
        Assert.Equal(Png(3), PlayerPrefs.GetString("Image3Url"));
        Assert.Equal("", PlayerPrefs.GetString("Image4Url"));
        Assert.Equal("", PlayerPrefs.GetString("Game5Url"));

        PlayerPrefs.SetString("CanRate", "earlier");
        Scenes.ConfigUrl = Config("YES", "CanRate");
        Run("load 0", "wait 0.5");
        Assert.Equal("earlier", PlayerPrefs.GetString("CanRate"));
    }

    [Fact]
    public void ThePromptShowsOnlyForYesAndItsClickRewardsAndHidesIt()
    {
        Start(1);
        Assert.False(Obj("IncentiveRate").activeSelf);
        PlayerPrefs.SetString("CanshowCustomPopup", "NO");
        Run("load 1");
        Assert.False(Obj("IncentiveRate").activeSelf);

        PlayerPrefs.SetString("CanshowCustomPopup", "YES");
        PlayerPrefs.SetInt("coincollected", 250);
        Run("load 1");
        Assert.True(Obj("IncentiveRate").activeSelf);
        Run("send IncentiveRate Clicked");
        Assert.Contains("OpenURL https://itunes.apple.com/app/idYOUR_APP_ID", Printed);
        Assert.Equal(1, PlayerPrefs.GetInt("AlreadyRated"));
        // The click opens the store page, sets AlreadyRated to 1, adds 1000 coins (250 to 1250)
        // and hides the prompt.
        Assert.Equal(1250, PlayerPrefs.GetInt("coincollected"));
        Assert.False(Obj("IncentiveRate").activeSelf);
    }

    [Fact]
    public void TheMenuPromoTurnsThroughTheSlotsAndOpensEachSlotsGame()
    {
        // currentIcon is a private static field that lasts from one test to the next, so
        // reflection sets it to 0 to start the rotation at slot 1.
        typeof(MoreGamesForMenu).GetField("currentIcon", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0);
        Scenes.ConfigUrl = Config("YES", sameAppSlot: 3);
        Start(0);
        PlayerPrefs.SetInt("RemoveAds", 1);
        Run("wait 0.5", "send MainMenu Next");
        Assert.False(Obj("MoreGamesForMenu").activeSelf);

        PlayerPrefs.SetInt("RemoveAds", 0);
        Run("load 1", "wait 0.1");
        // The promo moves on every 15 s: 10x5 is slot 1, then slot 2, then 70x35, slot 7, in place
        // of slot 3; 45 s later slot 6 shows, and slot 1 follows 15 s after that.
        Assert.Equal("10x5", Shown("MoreGamesForMenu"));
        Run("send MoreGamesForMenu ImageClicked");
        Assert.EndsWith("OpenURL https://game1.example/", Printed.Trim());
        Run("wait 15");
        Assert.Equal("20x10", Shown("MoreGamesForMenu"));
        Run("wait 15");
        Assert.Equal("70x35", Shown("MoreGamesForMenu"));
        Run("send MoreGamesForMenu ImageClicked");
        Assert.EndsWith("OpenURL https://game7.example/", Printed.Trim());
        Run("wait 45");
        Assert.Equal("60x30", Shown("MoreGamesForMenu"));
        Run("wait 15");
        Assert.Equal("10x5", Shown("MoreGamesForMenu"));

        // BeginDrag turns the button off so the drag is not taken as a click; Drag moves the promo
        // to the mouse at -2,1.5 and EndDrag turns the button back on. After Cross hides it,
        // showing it again brings slot 2.
        Run("send MoreGamesForMenu BeginDrag");
        Assert.False(Obj("MoreGamesForMenu").GetComponent<Button>().enabled);
        Input.mousePosition = new Vector3(-2, 1.5f, 0);
        Run("send MoreGamesForMenu Drag", "send MoreGamesForMenu EndDrag");
        Assert.Equal(-2, Obj("MoreGamesForMenu").transform.position.x);
        Assert.Equal(1.5f, Obj("MoreGamesForMenu").transform.position.y);
        Assert.True(Obj("MoreGamesForMenu").GetComponent<Button>().enabled);
        Run("send MoreGamesForMenu Cross");
        Assert.False(Obj("MoreGamesForMenu").activeSelf);
        Obj("MoreGamesForMenu").SetActive(true);
        Run("wait 0.1");
        Assert.Equal("20x10", Shown("MoreGamesForMenu"));
    }

    [Fact]
    public void TheEndPromosShowSlotsOneToThreeThenFourToSix()
    {
        // number is static and lasts between tests, so it is reset here. The first end scene shows
        // slots 1, 2 and 7, the next one 4, 5 and 6, and with the popup flag NO the promos are
        // hidden.
        MoreGamesForEnd.number = 0;
        Scenes.ConfigUrl = Config("YES", sameAppSlot: 3);
        Start(0);
        Run("wait 0.5", "load 7", "wait 0.1");
        Assert.Equal(new[] { "10x5", "20x10", "70x35" }, new[] { Shown("MoreGamesForEnd1"), Shown("MoreGamesForEnd2"), Shown("MoreGamesForEnd3") });
        Run("send MoreGamesForEnd3 ImageClicked");
        Assert.EndsWith("OpenURL https://game7.example/", Printed.Trim());

        Run("load 7", "wait 0.1");
        Assert.Equal(new[] { "40x20", "50x25", "60x30" }, new[] { Shown("MoreGamesForEnd1"), Shown("MoreGamesForEnd2"), Shown("MoreGamesForEnd3") });
        Run("send MoreGamesForEnd1 ImageClicked");
        Assert.EndsWith("OpenURL https://game4.example/", Printed.Trim());

        PlayerPrefs.SetString("CanshowCustomPopup", "NO");
        Run("load 7");
        Assert.False(Obj("MoreGamesForEnd1").activeSelf);
    }
}
