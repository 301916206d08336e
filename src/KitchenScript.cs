/*
 * Runs the kitchen room in two phases chosen by the "Kitchen" pref. In the first, CollectKey marks
 * each of two keys, adds to the shared "KeyCount" pref and starts check, which sets the pref and
 * loads the next scene once both are taken. In the second, Start swaps in the later objects and
 * picks four distinct item indexes into ShopedIndexs, giving each icon slot and its item the same
 * "K" tag. HintBox spends from the "ItemCount" pref to highlight one wanted item, AddItems adds to
 * it, and Update redraws the icons whenever checkUpdate is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using ralsanix;

public class KitchenScript : MonoBehaviour
{
    public GameObject[] FirstScene;
    public GameObject[] SecondScene; 
 
    public Text KeysText;
    public Text ItemsText;

    /// <summary>
    /// Set by CollectKey for key 1 and key 2; these are separate from the GameManager flags reset
    /// in Start.
    /// </summary>
    bool A;
    bool B;
    public List<Sprite> Icons;
    /// <summary>
    /// Random.Range with int bounds excludes the top, so picks run from 0 to 47; Icons and Itemssss
    /// need at least 48 entries for those picks to index.
    /// </summary>
    int RangeNumber = 48;
    public List<GameObject> Itemssss;
    public List<int> NewNumbers;
    /// <summary>
    /// Holds the picked item indexes; entry i belongs to icon slot "Ico"+i, so the first four
    /// entries are the ones shown.
    /// </summary>
    public List<int> ShopedIndexs;
    int LastShownIcon;
    int HintInt;
    public bool checkUpdate;
    public GameObject AddsObj;
    void Start()
    {
        GameManager.Instance.checkScene = 0;
        GameManager.Instance.hint1 = true;
        GameManager.Instance.A = false;
        GameManager.Instance.B = false;
        GameManager.Instance.C = false;
        GameManager.Instance.D = false;
        // The pref is written by check, so this branch runs when the scene is loaded again after
        // both keys were taken.
        if (PlayerPrefs.GetInt("Kitchen")==1)
        {
            for (int i = 0; i < 4; i++)
            {
                SecondScene[i].SetActive(true);
                FirstScene[i].SetActive(false);
                FirstScene[i].SetActive(false);
                ItemsText.text=PlayerPrefs.GetInt("ItemCount")+string.Empty;
            }
            // Every child of FindingObjs needs a checkkitchen component, or GetComponent returns
            // null and the enable throws.
            for (int c = 0; c < GameObject.Find("FindingObjs").transform.childCount; c++)
            {
                GameObject.Find("FindingObjs").transform.GetChild(c).gameObject.GetComponent<checkkitchen>().enabled = true;

            }
            // Rejection sampling: a value already in the list is redrawn, so the four picks are
            // distinct; with 48 choices a redraw is rare.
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
                // Slot and item share a tag such as "K17", which pairs the two; each tag from K0
                // to K47 must exist in the project's tag list or Unity throws on assignment.
                GameObject.Find("Ico" + i).tag = "K" + ShopedIndexs[i];
                GameObject.Find("Ico" + i).GetComponent<SpriteRenderer>().sprite = Icons[ShopedIndexs[i]];
                GameObject.Find("Item" + ShopedIndexs[i]).tag = "K" + ShopedIndexs[i];
            }
            AddsObj.SetActive(true);

        }
    }

    /// <summary>
    /// Appends four more distinct values without clearing, so a caller wanting a fresh set clears
    /// ShopedIndexs first, as Update does.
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
    /// <summary>
    /// KeyNumber wraps the "KeyCount" pref, so ++ saves at once. KeysText shows the new total,
    /// e.g. 3 becomes "3x".
    /// </summary>
    void CollectKey(int Select)
    {
        KeyNumber++;
        KeysText.text = PlayerPrefs.GetInt("KeyCount") + "x";

        // The key count rises for any Select value; only 1 and 2 also mark a key.
        if (Select==1)
        {
            A = true;
            Debug.Log("A");
            elnerex.click();
            elnerex.hit(GameObject.Find("Key1"));
            // Turning off both button and sprite stops the same key from being taken twice.
            GameObject.Find("Key1").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("Key1").GetComponent<SpriteRenderer>().enabled = false;
            // check runs after either key, so whichever key is taken last finishes the kitchen.
            StartCoroutine(check());
        }
        if (Select==2)
        {
            B = true;
            Debug.Log("B");
            elnerex.click();
            elnerex.hit(GameObject.Find("Key2"));
            GameObject.Find("Key2").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("Key2").GetComponent<SpriteRenderer>().enabled = false;
            StartCoroutine(check());
        }
        
    }
    IEnumerator check()
    {
        yield return new WaitForSeconds(1);
        // A call started after the first key finds the other flag false and ends with no effect.
        if (A && B)
        {
            PlayerPrefs.SetInt("Kitchen", 1);
            // Loads the scene at the next build index.
            Application.LoadLevel(Application.loadedLevel + 1);

        }
    }


  public  int KeyNumber
    {
        // A missing key reads as 0, and each set writes the pref at once.
        get { return PlayerPrefs.GetInt("KeyCount", 0); }
        set { PlayerPrefs.SetInt("KeyCount", value); }
    }

    public int ItemNumber
    {
        get { return PlayerPrefs.GetInt("ItemCount", 0); }
        set { PlayerPrefs.SetInt("ItemCount", value); }
    }
   
    public void AddItems()
    {
        // The int overload excludes the top, so 10 to 14 items are added; 20 items and a roll of
        // 12 give 32.
        int value = Random.RandomRange(10, 15);
        Debug.Log("PlayerValue"+value);
        ItemNumber += value;
        ItemsText.text = PlayerPrefs.GetInt("ItemCount") + string.Empty;
    }

    
   
    /// <summary>
    /// Counts the icons still shown in ScroolFind. The last shown slot's target item gets the shine
    /// effect. Any count from 1 to 4 costs 5 items.
    /// </summary>
    IEnumerator HintBox()
    {
        elnerex.click();
        elnerex.hit(GameObject.Find("Hint"));

        // Counting starts from 0, so a second tap within the wait counts the same icons again.
        HintInt = 0;
        for (int i = 0; i < GameObject.Find("ScroolFind").transform.childCount; i++)
        {
            if (GameObject.Find("ScroolFind").transform.GetChild(i).gameObject.GetComponent<SpriteRenderer>().enabled)
            {
                // Ends as the highest shown child index, used as the slot index: with children 0
                // and 2 shown, HintInt is 2 and the shine goes on Itemssss[ShopedIndexs[2]].
                LastShownIcon = i;
                HintInt += 1;
                Debug.Log(HintInt);
            }

        }
        yield return new WaitForSeconds(0.5f);
        // Each branch zeroes HintInt, so the lower checks fail and one charge is made per tap;
        // zero or more than four shown icons cost nothing.
        if (HintInt == 4)
        {
            HintInt = 0;
            // The cost is taken whatever the balance, so 3 items become -2.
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
            // If any chosen index has no sprite, the list is cleared and rerolled with checkUpdate
            // still set, so the check repeats next frame until all four have sprites.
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
                    // Items are reached through Itemssss here rather than by name as in Start, so
                    // Itemssss[k] must be the object for index k.
                    Itemssss[ShopedIndexs[i]].tag = "K" + ShopedIndexs[i];
                }
                Debug.Log(string.Empty + RangeNumber);
            }
           
        }
        // GetKey is true on every frame the key is held; it loads build index 1.
        if (Input.GetKey(KeyCode.Escape))
        {
            Application.LoadLevel(1);
        }
    }
}
