/*
 * Picks four distinct random indexes into Icons and Itemssss, shows the chosen sprites on the
 * objects named Ico0 to Ico3, and gives each icon and its item the same tag, "K" plus the index. A
 * persisted item count in PlayerPrefs is shown in ItemsText. AddItems raises that count, and
 * HintBox spends 5 of it to make an item shine. Setting checkUpdate makes Update draw and show a
 * new set of four.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ralsanix;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class BedroomScript : MonoBehaviour {

	public GameObject BlackScreen;
	public Sprite[] Close;
	public Sprite[] Open;
	public Text KeysText;
	public Text ItemsText;
	public List<Sprite> Icons;
	public List<GameObject> Itemssss;
	public List<int> NewNumbers;
	public List<int> ShopedIndexs;
	int HintInt;
	/// <summary>
	/// Exclusive upper bound of the draws, so indexes run 0 to 47.
	/// </summary>
	int RangeNumber = 48;
	int LastShownIcon;
	bool A;
	bool B;
	bool C;
	public bool checkUpdate;


	void Start()
	{
		GameManager.Instance.checkScene = 0;
		ItemsText.text = PlayerPrefs.GetInt ("ItemCount").ToString();
		GameManager.Instance.A = false;
		GameManager.Instance.B = false;
		GameManager.Instance.C = false;
		GameManager.Instance.D = false;

		// A repeated draw is retried, so the four values always differ.
		for (int i = 0; i < 4; i++) {
			int newVal = Random.Range (0, RangeNumber);
			while (ShopedIndexs.Contains (newVal)) {
				newVal = Random.Range (0, RangeNumber);
			}
			ShopedIndexs.Add (newVal);
		}

		// Only positions 0 to 3 are read, so these are the new draws only if ShopedIndexs starts
		// empty.
		for (int i = 0; i < 4; i++) {
			GameObject.Find ("Ico" + i).tag = "K" + ShopedIndexs [i];
			GameObject.Find ("Ico" + i).GetComponent<SpriteRenderer> ().sprite = Icons [ShopedIndexs [i]];
			Itemssss [ShopedIndexs [i]].tag = "K" + ShopedIndexs [i];
		}
	}

	/// <summary>
	/// Appends without clearing; Update clears the list first so the new draws sit at positions 0
	/// to 3.
	/// </summary>
	public void againRandom()
	{
		for (int i = 0; i < 4; i++) {
			int newVal = Random.Range (0, RangeNumber);
			while (ShopedIndexs.Contains (newVal)) {
				newVal = Random.Range (0, RangeNumber);
			}
			ShopedIndexs.Add (newVal);
		}
	}


	public int ItemNumber{
		get{ return PlayerPrefs.GetInt ("ItemCount", 0);}
		set{ PlayerPrefs.SetInt ("ItemCount", value); }
	}


	public void AddItems()
	{
		// Integer Range excludes the maximum, so 10 to 14 items are added; 20 stored plus a roll
		// of 12 shows 32.
		int PlayerValue = Random.RandomRange (10, 15);
		Debug.Log ("PlayerValue" + PlayerValue);
		ItemNumber += PlayerValue;
		ItemsText.text = PlayerPrefs.GetInt ("ItemCount").ToString ();
	}


	IEnumerator HintBox()
	{
		elnerex.click ();
		elnerex.hit (GameObject.Find ("hint"));
		// Counting starts from 0, so a second tap within the wait counts the same icons again.
		HintInt = 0;
		for (int i = 0; i < GameObject.Find ("scroll").transform.childCount; i++) {

			// Icons that are still showing have their renderer enabled. HintInt ends as the count of
			// enabled children.
			if (GameObject.Find ("scroll").transform.GetChild (i).gameObject.GetComponent<SpriteRenderer> ().enabled) {
				LastShownIcon = i;
				HintInt++;
				Debug.Log (HintInt);
			}
		}
	    yield return new WaitForSeconds (0.5f);
		// Each block resets HintInt, so at most one runs. Any count from 1 to 4 takes 5 items and
		// makes the item at ShopedIndexs[LastShownIcon] shine, while 0 does nothing. With 3 items
		// stored, the count becomes -2.
		if (HintInt == 4) {
			HintInt = 0;
			ItemNumber -= 5;
			ItemsText.text = "" + PlayerPrefs.GetInt ("ItemCount");
			Itemssss [ShopedIndexs [LastShownIcon]].GetComponent<_2dxFX_Shiny_Reflect> ().enabled = true;
		}
		if (HintInt == 3) {
			HintInt = 0;
			ItemNumber -= 5;
			ItemsText.text = "" + PlayerPrefs.GetInt ("ItemCount");
			Itemssss [ShopedIndexs [LastShownIcon]].GetComponent<_2dxFX_Shiny_Reflect> ().enabled = true;
		}
		if (HintInt == 2) {
			HintInt = 0;
			ItemNumber -= 5;
			ItemsText.text = "" + PlayerPrefs.GetInt ("ItemCount");
			Itemssss [ShopedIndexs [LastShownIcon]].GetComponent<_2dxFX_Shiny_Reflect> ().enabled = true;
		}

		if (HintInt == 1) {
			HintInt = 0;
			ItemNumber -= 5;
			ItemsText.text = "" + PlayerPrefs.GetInt ("ItemCount");
			Itemssss [ShopedIndexs [LastShownIcon]].GetComponent<_2dxFX_Shiny_Reflect> ().enabled = true;
		}
	}
		

	void Update()
	{
		if (checkUpdate) {

			// One null sprite among the four discards the whole draw, and the retry happens on the
			// next frame.
			if (Icons [ShopedIndexs [0]] == null || Icons [ShopedIndexs [1]] == null || Icons [ShopedIndexs [2]] == null || Icons [ShopedIndexs [3]] == null) {
				ShopedIndexs.Clear ();
				Debug.Log ("Null...................");
				againRandom ();
			} else {
				Debug.Log ("Not Null");
				checkUpdate = false;
				for (int i = 0; i < 4; i++) {
					GameObject.Find ("Ico" + i).GetComponent<SpriteRenderer> ().enabled = true;
					GameObject.Find ("Ico" + i).tag = "K" + ShopedIndexs [i];
					GameObject.Find ("Ico" + i).GetComponent<SpriteRenderer> ().sprite = Icons [ShopedIndexs [i]];
					Itemssss [ShopedIndexs [i]].tag = "K" + ShopedIndexs [i];
				}
				Debug.Log ("" + RangeNumber);
			}
		}
		if (Input.GetKey (KeyCode.Escape)) {
			Application.LoadLevel (1);
		}
	}


}
