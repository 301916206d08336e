/*
 * Downloads a key-value list from the address in the static mainServerUrl when the object starts
 * and parses it with manipulateXMLString. It then copies the popup switch and seven pairs of game
 * and image addresses into PlayerPrefs. The MoreGames components read these same PlayerPrefs keys,
 * so they show new values only after this download has finished. If the download fails,
 * PlayerPrefs keeps whatever it held before.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GetSplashLink : MonoBehaviour
{
    private WWW www;
    Dictionary<string, string> ratingDictionary = new Dictionary<string, string>();
    /// <summary>
    /// Static and never assigned in this class, so other code has to set it before Start runs.
    /// </summary>
    public static string mainServerUrl;
    public static string sameAppCheck;

    // Use this for initialization
    void Start()
    {
        StartCoroutine(GetUrl(mainServerUrl));
    }

    /// <summary>
    /// Only a response with no error is used, and on error nothing is written. The response must
    /// contain CanshowCustomPopup, Game1Url to Game7Url and Image1Url to Image7Url, because the
    /// dictionary indexer throws on a missing key and ends the coroutine at that point.
    /// </summary>
    IEnumerator GetUrl(string url)
    {
        www = new WWW(url);
        yield return www;

        if (string.IsNullOrEmpty(www.error))
        {
            ratingDictionary = manipulateXMLString(www.text);
            PlayerPrefs.SetString("CanshowCustomPopup", ratingDictionary["CanshowCustomPopup"]);

            for (int counter = 1; counter <= 7; counter++)
            {
                PlayerPrefs.SetString("Game" + counter + "Url", ratingDictionary["Game" + counter + "Url"]);
                PlayerPrefs.SetString("Image" + counter + "Url", ratingDictionary["Image" + counter + "Url"]);
            }
        }
    }

    //Manipulate XML String Manually

    Dictionary<string, string> manipulateXMLString(string xmlFile)
    {
        List<string> Keys = new List<string>();
        List<string> Objects = new List<string>();
        Dictionary<string, string> Dict = new Dictionary<string, string>();

        string keyString = string.Empty;
        string objectString = string.Empty;

        // Splitting on the three opening tags leaves each piece holding one element's text, then
        // its closing tag, then whatever came before the next opening tag. Keys and values are
        // then matched only by order, so the nth key gets the nth value.
        string[] replacedString = xmlFile.Split(new string[] { "<key>", "<string>", "<integer>" }, System.StringSplitOptions.None);

        foreach (string subParts in replacedString)
        {
            if (subParts.Contains("</key>"))
            {
                keyString = subParts.Replace("</key>", string.Empty);
                keyString = keyString.Trim();

                Keys.Add(keyString);
            }
            if (subParts.Contains("</string>"))
            {
                if (subParts.Contains("</dict>"))
                {
                    // The last value before the dictionary closes, such as 'YES</string></dict>',
                    // is cut at the first '</' (index 3 here) to give 'YES'.
                    var index = subParts.IndexOf("</");
                    var subPart = subParts;
                    if (index > 0)
                    {
                        subPart = subPart.Substring(0, index);
                        subPart = subPart.Trim();
                        Objects.Add(subPart);
                    }
                }
                else
                {
                    objectString = subParts.Replace("</string>", string.Empty);
                    objectString = objectString.Trim();
                    Objects.Add(objectString);
                }
            }
            else if (subParts.Contains("</integer>"))
            {
                if (subParts.Contains("</dict>"))
                {
                    var index = subParts.IndexOf("</");
                    var subPart = subParts;
                    if (index > 0)
                    {
                        subPart = subPart.Substring(0, index);
                        subPart = subPart.Trim();
                        Objects.Add(subPart);
                    }
                }
                else
                {
                    objectString = subParts.Replace("</integer>", string.Empty);
                    objectString = objectString.Trim();
                    Objects.Add(objectString);
                }
            }
        }

        for (int counter = 0; counter < Keys.Count; counter++)
        {
            Dict.Add(Keys[counter], Objects[counter]);
        }

        return Dict;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
