/*
 * Runs the store room in two phases chosen by the "StoreRoomSetting" pref. In the first, three
 * keys sit in boxes: KeyCollect shows the overlay with the chosen box's closed sprite, BoxOpen
 * swaps in the open sprite and starts DoneKey, and DoneKey closes the overlay, restores the other
 * key buttons and adds to the "KeyCount" pref. Each KeyCollect also starts check, which waits for
 * the overlay to close and, once all three keys are taken, sets this room's pref and "KeyFull"
 * before loading scene 2. The second phase picks four item indexes and offers hints the same way
 * the kitchen does.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using ralsanix;

public class StoreRoomScript : MonoBehaviour
{
    public GameObject[] FirstScene;
    public GameObject[] SecondScene;
    public GameObject BlackScreen;
    
    /// <summary>
    /// Indexed by box number minus one, so Close and Open each need three sprites.
    /// </summary>
    public Sprite[] Close;
    public Sprite[] Open;
    public Text KeysText;
    public Text ItemsText;




    int LastShownIcon;
    /// <summary>
    /// Picks run from 0 to 47 because the int Random.Range excludes its top; Icons and Itemssss
    /// need 48 entries.
    /// </summary>
    int RangeNumber = 48;
    public List<Sprite> Icons;
    public List<GameObject> Itemssss;
    public List<int> NewNumbers;
    public List<int> ShopedIndexs;
    public bool checkUpdate;
    int HintInt;
    public GameObject AddsObj;

    /// <summary>
    /// Mark keys 1 to 3 as taken; check needs all three, and DoneKey reads them to decide which
    /// buttons come back.
    /// </summary>
    bool A;
    bool B;
    bool C;

    void Start()
    {
        GameManager.Instance.checkScene = 0;
        GameManager.Instance.A = false;
        GameManager.Instance.B = false;
        GameManager.Instance.C = false;
        GameManager.Instance.D = false;
        if (PlayerPrefs.GetInt("StoreRoomSetting") ==1)
        {
            for (int i = 0; i < 5; i++)
            {
                FirstScene[i].SetActive(false);
                SecondScene[i].SetActive(true);
            }
            // Every child of CollectedObjs needs a checkStoreRoom component, or the enable throws.
            for (int c = 0; c < GameObject.Find("CollectedObjs").transform.childCount; c++)
            {
                GameObject.Find("CollectedObjs").transform.GetChild(c).gameObject.GetComponent<checkStoreRoom>().enabled = true;

            }
            ItemsText.text = PlayerPrefs.GetInt("ItemCount") + string.Empty;
            // Rejection sampling keeps the four picks distinct; with 48 choices a redraw is rare.
            for (int i = 0; i < 4; i++)
            {
                int value = Random.Range(0, RangeNumber);
                while (ShopedIndexs.Contains(value))
                {
                    value = Random.Range(0, RangeNumber);
                }
                ShopedIndexs.Add(value);
            }
            for (int i = 0; i < 4; i++)
            {
                // Slot "Ico"+i and its item share a tag such as "K17"; each tag from K0 to K47
                // must exist in the project's tag list.
                GameObject.Find("Ico" + i).tag = "K" + ShopedIndexs[i];
                GameObject.Find("Ico" + i).GetComponent<SpriteRenderer>().sprite = Icons[ShopedIndexs[i]];
                Itemssss[ShopedIndexs[i]].tag = "K" + ShopedIndexs[i];
            }
            AddsObj.SetActive(true);
        }
    }
    

    /// <summary>
    /// BoxCount keeps the chosen box (1..3) for BoxOpen and DoneKey. All three key buttons stay off
    /// until DoneKey re-enables those of the keys not yet taken.
    /// </summary>
    void KeyCollect(int Select)
    {
        GameManager.Instance.BoxCount = Select;
        // With every button off while the overlay is up, no second box can be chosen, so BoxCount
        // is not overwritten before DoneKey reads it.
        GameObject.Find("Key1").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("Key2").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("Key3").GetComponent<tk2dButton>().enabled = false;
        elnerex.click();
        if (Select == 1)
        {
            A = true;
            GameObject.Find("Key1").GetComponent<SpriteRenderer>().enabled = false;
            BlackScreen.SetActive(true);
            BlackScreen.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite = Close[0];
           
            StartCoroutine(check());
        }
        if (Select==2)
        {
            B = true;
            BlackScreen.SetActive(true);
         
            GameObject.Find("Key2").GetComponent<SpriteRenderer>().enabled = false;
            BlackScreen.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite = Close[1];
            StartCoroutine(check());

        }
      
        if (Select == 3)
        {
            C = true;
            BlackScreen.SetActive(true);
        
            GameObject.Find("Key3").GetComponent<SpriteRenderer>().enabled = false;
            BlackScreen.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite = Close[2];
            StartCoroutine(check());

        }
    }
    IEnumerator check()
    {
        // If BoxOpen is never called the overlay stays up and this coroutine keeps waiting.
        yield return new WaitForSeconds(1);
        // The room is left only once DoneKey has closed the box and counted its key.
        while (BlackScreen.activeSelf)
        {
            yield return null;
        }
        // A check started after the first or second key finds a flag still false and ends; the one
        // started after the third key loads the next room.
        if (A && B && C)
        {
            PlayerPrefs.SetInt("StoreRoomSetting",1);
            // KeyFull is read by LockScript's Start to play the unlock sequence.
            PlayerPrefs.SetInt("KeyFull", 1);
            // Loads build index 2 directly rather than the next index.
            Application.LoadLevel(2);
        }
    }

    void BoxOpen()
    {
        // The Key object grows to scale 1 over half a second; DoneKey later snaps it back to 0.
        GameObject.Find("Key").transform.DOScale(new Vector2(1, 1), 0.5f).SetEase(Ease.OutSine);
        elnerex.amazing();
        elnerex.hit(GameObject.Find("Box"));
        // BoxCount 1 to 3 picks Open[0] to Open[2]; any other value leaves the closed sprite
        // showing.
        if (GameManager.Instance.BoxCount==1)
        {
            BlackScreen.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite = Open[0];
        }
        if (GameManager.Instance.BoxCount == 2)
        {
            BlackScreen.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite = Open[1];
        }
        if (GameManager.Instance.BoxCount == 3)
        {
            BlackScreen.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite = Open[2];
        }
        StartCoroutine(DoneKey());
    }
   
    /// <summary>
    /// After two seconds the key is hidden at once and the overlay closes. The buttons of the keys
    /// already taken stay off while the others come back.
    /// </summary>
    IEnumerator DoneKey()
    {
        yield return new WaitForSeconds(2);
        GameObject.Find("Key").transform.DOScale(new Vector2(0, 0), 0).SetEase(Ease.OutSine);
        BlackScreen.SetActive(false);
    
        // Example: taking box 2 first sets B, then this path hides "Two" and re-enables Key1 and
        // Key3 because A and C are still false.
        if (GameManager.Instance.BoxCount==1)
        {
           
            GameObject.Find("One").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Key2").GetComponent<tk2dButton>().enabled = !B;
            GameObject.Find("Key3").GetComponent<tk2dButton>().enabled = !C;
        }
        if (GameManager.Instance.BoxCount == 2)
        {
           
            GameObject.Find("Two").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Key1").GetComponent<tk2dButton>().enabled = !A;
            GameObject.Find("Key3").GetComponent<tk2dButton>().enabled = !C;
        }
        if (GameManager.Instance.BoxCount==3)
        {
          
            GameObject.Find("Three").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Key1").GetComponent<tk2dButton>().enabled = !A;
            GameObject.Find("Key2").GetComponent<tk2dButton>().enabled = !B;
        }
        // Runs once per box, so the three boxes add 3 to KeyCount on top of any keys from other
        // rooms.
        KeyNumber++;
        KeysText.text = PlayerPrefs.GetInt("KeyCount") + "x";

    }
    public int KeyNumber
    {
        get { return PlayerPrefs.GetInt("KeyCount", 0); }
        set { PlayerPrefs.SetInt("KeyCount", value); }
    }
    /// <summary>
    /// Appends four distinct values; Update clears the list before calling it so the four slots
    /// read fresh picks.
    /// </summary>
    public void againRandom()
    {
        for (int i = 0; i < 4; i++)
        {
            int value = Random.Range(0, RangeNumber);
            while (ShopedIndexs.Contains(value))
            {
                value = Random.Range(0, RangeNumber);
            }
            ShopedIndexs.Add(value);
        }
    }

    public int ItemNumber
    {
        get { return PlayerPrefs.GetInt("ItemCount", 0); }
        set { PlayerPrefs.SetInt("ItemCount", value); }
    }

    public void AddItems()
    {
        // Adds 10 to 14 items since the int overload excludes 15; 20 items plus a roll of 11 give
        // 31.
        int value = Random.RandomRange(10, 15);
        Debug.Log("PlayerValue" + value);
        ItemNumber += value;
        ItemsText.text = PlayerPrefs.GetInt("ItemCount") + string.Empty;
    }
    /// <summary>
    /// Counts the icons still shown under IconScroll. The last shown slot's item gets the shine
    /// effect. Each hint costs 5 items when one to four icons are shown.
    /// </summary>
    IEnumerator HintBox()
    {
        elnerex.click();
        elnerex.hit(GameObject.Find("hint"));

        // Counting starts from 0, so a second tap within the wait counts the same icons again.
        HintInt = 0;
        for (int i = 0; i < GameObject.Find("IconScroll").transform.childCount; i++)
        {
            if (GameObject.Find("IconScroll").transform.GetChild(i).gameObject.GetComponent<SpriteRenderer>().enabled)
            {
                // Ends as the highest shown child index, used as the slot index into ShopedIndexs;
                // with children 1 and 3 shown, the shine goes on Itemssss[ShopedIndexs[3]].
                LastShownIcon = i;
                HintInt += 1;
                Debug.Log(HintInt);
            }

        }
        yield return new WaitForSeconds(0.5f);
        // Every branch zeroes HintInt, so later checks fail and at most one charge is made per
        // tap; with no icons shown nothing happens.
        if (HintInt == 4)
        {
            HintInt = 0;
            // The cost is taken whatever the balance, e.g. 2 items become -3.
            ItemNumber -= 5;
            ItemsText.text = string.Empty + PlayerPrefs.GetInt("ItemCount");
            Itemssss[ShopedIndexs[LastShownIcon]].GetComponent<_2dxFX_Shiny_Reflect>().enabled = true;
        }
        if (HintInt == 3)
        {
            HintInt = 0;
            ItemNumber -= 5;
            ItemsText.text = string.Empty + PlayerPrefs.GetInt("ItemCount");
            Itemssss[ShopedIndexs[LastShownIcon]].GetComponent<_2dxFX_Shiny_Reflect>().enabled = true;

        }
        if (HintInt == 2)
        {
            HintInt = 0;
            ItemNumber -= 5;
            ItemsText.text = string.Empty + PlayerPrefs.GetInt("ItemCount");
            Itemssss[ShopedIndexs[LastShownIcon]].GetComponent<_2dxFX_Shiny_Reflect>().enabled = true;

        }
        if (HintInt == 1)
        {
            HintInt = 0;
            ItemNumber -= 5;
            ItemsText.text = string.Empty + PlayerPrefs.GetInt("ItemCount");
            Itemssss[ShopedIndexs[LastShownIcon]].GetComponent<_2dxFX_Shiny_Reflect>().enabled = true;

        }
    }
    void Update()
    {
        if (checkUpdate)
        {
            // While any chosen index has no sprite, the list is cleared and rerolled with
            // checkUpdate still set, so this repeats each frame until all four have sprites.
            if (Icons[ShopedIndexs[0]] == null || Icons[ShopedIndexs[1]] == null || Icons[ShopedIndexs[2]] == null || Icons[ShopedIndexs[3]] == null)
            {
                ShopedIndexs.Clear();
                Debug.Log("Null...................");
                againRandom();

            }
            else
            {
                Debug.Log("Not Null");
                checkUpdate = false;
                for (int i = 0; i < 4; i++)
                {
                    GameObject.Find("Ico" + i).GetComponent<SpriteRenderer>().enabled = true;
                    GameObject.Find("Ico" + i).tag = "K" + ShopedIndexs[i];
                    GameObject.Find("Ico" + i).GetComponent<SpriteRenderer>().sprite = Icons[ShopedIndexs[i]];
                    // Items come from Itemssss here, not by name, so Itemssss[k] must be the
                    // object for index k.
                    Itemssss[ShopedIndexs[i]].tag = "K" + ShopedIndexs[i];
                }
                Debug.Log(string.Empty + RangeNumber);
            }
           
        }
        // GetKey is true for every frame the key is held; it loads build index 1.
        if (Input.GetKey(KeyCode.Escape))
        {
            Application.LoadLevel(1);
        }
    }
}
