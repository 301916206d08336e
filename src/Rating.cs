/*
 * Downloads the list at serverUrl when the object starts, parses it with its own copy of the text
 * parser, and stores the value of CanRate in PlayerPrefs. A failed download leaves the stored
 * value as it was.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Rating : MonoBehaviour
{
    private WWW www;
    Dictionary<string, string> ratingDictionary = new Dictionary<string, string>();
    /// <summary>
    /// Never assigned in this class, so it must be set in the Inspector or by other code.
    /// </summary>
    public string serverUrl;

    // Use this for initialization
    void Start()
    {
        StartCoroutine(startRatting(serverUrl));
    }

    private IEnumerator startRatting(string url)
    {
        www = new WWW(url);
        yield return www;

        if (string.IsNullOrEmpty(www.error))
        {
            ratingDictionary = manipulateXMLString(www.text);
            // The response must contain a CanRate key, or the indexer throws and nothing is
            // stored.
            PlayerPrefs.SetString("CanRate", ratingDictionary["CanRate"]);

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

        // The input is read as flat text, not parsed as XML. For example,
        // '<key>CanRate</key><string>YES</string></dict>' splits into an empty piece,
        // 'CanRate</key>' and 'YES</string></dict>'.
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
                // The last value still has '</dict>' after it, so it is cut at the first '</'. In
                // the example, index 3 gives 'YES'.
                if (subParts.Contains("</dict>"))
                {
                    var index = subParts.IndexOf("</");
                    var subPart = subParts;
                    if (index > 0 )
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

        // Pairs keys and values by position. Dict.Add throws on a repeated key, and a key with no
        // matching value makes Objects[counter] throw.
        for (int counter = 0; counter < Keys.Count; counter++)
        {
            Dict.Add(Keys[counter], Objects[counter]);
        }


        return Dict;
    }
}
