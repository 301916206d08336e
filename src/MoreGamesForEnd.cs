/*
 * Shows one promoted game as a clickable icon, using the game and image addresses saved in
 * PlayerPrefs. It stays hidden when the custom popup is not switched on or ads were removed. Each
 * instance uses either its itemNumber or itemNumber + 3 as its slot, chosen by how many instances
 * have woken. It then downloads that slot's image and opens that slot's game address when clicked.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MoreGamesForEnd : MonoBehaviour {


    public int itemNumber;
    int alternateItemNumber;
    int originalItemNumber;
    /// <summary>
    /// Shared by all instances and not reset in this class: it counts every Awake, and an even
    /// count at Start selects the alternate slot. For example, itemNumber 2 with an even count
    /// shows slot 5.
    /// </summary>
    public static int number = 0;
    Image render;
    bool same;

    private WWW www;
    Dictionary<string, string> ratingDictionary = new Dictionary<string, string>();
    // Use this for initialization
    void Awake () {
       if (PlayerPrefs.GetString("CanshowCustomPopup") != "YES" || PlayerPrefs.GetInt("RemoveAds") != 0)
        {
            gameObject.SetActive(false);
        }

        originalItemNumber = itemNumber;
        alternateItemNumber = itemNumber + 3 ;
        number++;

    }

    void Start()
    {
        if (number % 2== 0)
        {
            itemNumber = alternateItemNumber;
        }
        else
        {
            itemNumber = originalItemNumber;
        }
        render = GetComponent<Image>();
        ChangeIcon();
    }
	
	// Update is called once per frame
	void Update () {
    }

    void ChangeIcon()
    {
        same = false;
        // A slot whose game address equals AdsIds.appId is swapped for slot 7, and same makes
        // ImageClicked follow the same swap.
        if (PlayerPrefs.GetString("Game" + itemNumber + "Url") == AdsIds.appId)
        {
            same = true;
        }

        if (!same)
        {
            StartCoroutine(downloadImg(PlayerPrefs.GetString("Image" + itemNumber + "Url", "")));
        }
        else
        {
            StartCoroutine(downloadImg(PlayerPrefs.GetString("Image" + 7 + "Url", "")));
        }
       
    }

    public void ImageClicked()
    {
        if (!same)
        {
            Application.OpenURL(PlayerPrefs.GetString("Game" + itemNumber + "Url"));
        }
        else
        {
            Application.OpenURL(PlayerPrefs.GetString("Game7Url"));
        }
    }

    IEnumerator downloadImg(string url)
    {
        Texture2D texture = new Texture2D(1, 1);
        WWW www = new WWW(url);
        yield return www;
        www.LoadImageIntoTexture(texture);
        Sprite image = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
        render.overrideSprite = image;
    }



}
