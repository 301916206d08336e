/*
 * Shows a promoted-game icon that changes every 15 seconds, cycling through slots 1 to 6 saved in
 * PlayerPrefs. It hides itself when the custom popup is off or ads were removed. The icon can be
 * dragged to a new position or closed, and its Button is switched off during a drag and on again
 * afterwards.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MoreGamesForMenu : MonoBehaviour
{


    float timer;
    float changeIconTimer = 15;
    Image render;
    bool same;
    /// <summary>
    /// Static, so every instance and every enable continues the same cycle. ChangeIcon moves it
    /// 0→1→…→6 and then back to 1, and it reaches slot 7 only through the same-app swap.
    /// </summary>
    static int currentIcon = 0;

    private WWW www;
    Dictionary<string, string> ratingDictionary = new Dictionary<string, string>();
    // Use this for initialization
    void Awake()
    {
        
        if (PlayerPrefs.GetString("CanshowCustomPopup") != "YES" || PlayerPrefs.GetInt("RemoveAds") != 0)
        {
            gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Each enable moves to the next slot at once instead of waiting for the timer.
    /// </summary>
    private void OnEnable()
    {
        render = GetComponent<Image>();
        ChangeIcon();
    }
    // Update is called once per frame
    void Update()
    {
        timer += Time.deltaTime;

        // timer is reset to 0 instead of being reduced by 15, so any overshoot past the interval
        // is dropped.
        if (timer >= changeIconTimer)
        {
            timer = 0;
            ChangeIcon();
        }
    }

    public void Drag()
    {
        transform.position = Utility.touchPosition();
    }


    public void Cross()
    {
        gameObject.SetActive(false);
    }

    void ChangeIcon()
    {
        same = false;

        if (currentIcon < 6)
        {
            currentIcon++;
        }
        else
        {
            currentIcon = 1;
        }

        if (PlayerPrefs.GetString("Game" + currentIcon + "Url") == AdsIds.appId)
        {
            same = true;
            Debug.Log("Caught Same");
        }

        if (!same)
        {
            StartCoroutine(downloadImg(PlayerPrefs.GetString("Image" + currentIcon + "Url", "")));
        }
        else
        {
            Debug.Log("Get Image 7");
            StartCoroutine(downloadImg(PlayerPrefs.GetString("Image" + 7 + "Url", "")));
        }

    }

    public void ImageClicked()
    {
        Debug.Log("Image Clicked");
        if (!same)
        {
            Application.OpenURL(PlayerPrefs.GetString("Game" + currentIcon + "Url"));
        }
        else
        {
            Application.OpenURL(PlayerPrefs.GetString("Game7Url"));
        }
    }

    public void BeginDrag()
    {
        Debug.Log("Drag Down");
        // Switching the Button off for the length of the drag keeps the release from firing its
        // click.
        GetComponent<Button>().enabled = false;
    }

    public void EndDrag()
    {
        Debug.Log("Drag Up");
        GetComponent<Button>().enabled = true;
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
