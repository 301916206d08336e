/*
 * Runs a room-cleaning scene and the room-decoration picker that follows it. Each picker method
 * takes an int selector. Start reads saved PlayerPrefs flags and opens either the decoration view
 * (when CleaningSet is 1) or a black intro screen, which OkBtn later swaps for the animation
 * object. Icons slides a tool into view and enables the sprite masks and colliders that let it
 * erase its dirt layer. Boxes, FurnitureSelection and AccesSelection switch the category panels,
 * reset the matching index on the scene's NextSceneScript, show a price and enable the preview
 * button when the item is owned or affordable. Drag reads Tools from this component, so the array
 * order matters.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using System.Collections.Generic;
public class Cleaning : MonoBehaviour {



    /// <summary>
    /// Tool objects slid in by Icons. Select 1 to 4 maps to indexes 0 to 3. Drag uses Tools[0] and
    /// Tools[2], expecting a BoxCollider on child 0 and, for index 2, a ParticleSystem on child 1.
    /// </summary>
    public GameObject[] Tools;
    /// <summary>
    /// Shown one second into Start when CleaningSet is not 1, and hidden again by OkBtn.
    /// </summary>
    public GameObject BlackScreeen;
    public GameObject AnimationObj;
    /// <summary>
    /// Four category panels. Boxes activates only the one at index Select - 1 and deactivates the
    /// rest, so the array needs four entries.
    /// </summary>
    public GameObject[] BoxesSelection;
    /// <summary>
    /// Three accessory sub-panels toggled by AccesSelection and all hidden by Boxes(4).
    /// </summary>
    public GameObject[] Accessories;
    /// <summary>
    /// Two furniture sub-panels toggled by FurnitureSelection and both hidden by Boxes(3).
    /// </summary>
    public GameObject[] Furniture;
    /// <summary>
    /// Start activates the first three entries in the CleaningSet branch, so at least three must be
    /// assigned.
    /// </summary>
    public GameObject[] NextScene;
    public GameObject PriviousScene;




    /// <summary>
    /// Hidden at once when the Box pref is 1. It is hidden eight seconds into the decoration branch
    /// and shown for ten seconds by textshown. StartScene saves Box as 1, so later loads start with
    /// it hidden.
    /// </summary>
    public GameObject Box;







    /// <summary>
    /// Start runs as a coroutine, so its waits do not block other components. PlayerPrefs.GetInt
    /// returns 0 for a missing key, so a first run takes the else branch and shows the black
    /// screen.
    /// </summary>
    IEnumerator Start()
    {

        

       
        Debug.Log("" + PlayerPrefs.GetInt("CleaningSet"));
        // This check runs before the branch below. When Box is 1, the later SetActive(false) after
        // eight seconds has no visible effect.
        if (PlayerPrefs.GetInt("Box") == 1)
        {
            Box.SetActive(false);
        }
        if (PlayerPrefs.GetInt("CleaningSet")==1)
        {
			PriviousScene.SetActive(false);
			NextScene[0].SetActive(true);
			NextScene[1].SetActive(true);
			NextScene[2].SetActive(true);
			// In the decoration branch the Box stays up for eight seconds, unless the check above
			// already hid it.
			yield return new WaitForSeconds(8);
			Box.SetActive(false);
		}

        else
        {
            yield return new WaitForSeconds(1f);
			BlackScreeen.SetActive(true);
        }
        

    }
    /// <summary>
    /// Has an effect only when started with StartCoroutine. It shows Box and hides it again ten
    /// seconds later.
    /// </summary>
    IEnumerator textshown()
    {
        Box.SetActive(true);
        yield return new WaitForSeconds(10f);
        Box.SetActive(false);
    }

    /// <summary>
    /// For Select 1 to 4 this disables the tool's icon button and destroys its Animator, so the
    /// icon cannot be pressed again. It then tweens the matching Tools entry to a fixed x with a
    /// one-second bounce and enables numbered masks or a collider. Setting a dirt sprite to
    /// VisibleOutsideMask hides it wherever an enabled SpriteMask covers it, which is what makes
    /// the dirt disappear. Any other Select value only plays the click.
    /// </summary>
    void Icons(int Select)
    {
        ralsanix.elnerex.click();
        if (Select == 1)
        {

            GameObject.Find("WebIcon").GetComponent<tk2dButton>().enabled = false;
            Destroy(GameObject.Find("WebIcon").GetComponent<Animator>());
            Tools[0].transform.DOMoveX(-3.79f, 1f, false).SetEase(Ease.OutBounce);
            // i runs 1 to 8, so MaskWeb1 through MaskWeb8 must exist and be active.
            // GameObject.Find returns null for missing or inactive objects, and the GetComponent
            // call would then throw.
            for (int i = 1; i < 9; i++)
            {
                GameObject.Find("MaskWeb" + i).GetComponent<SpriteMask>().enabled = true;
                GameObject.Find("MaskWeb" + i).GetComponent<BoxCollider>().enabled = true;

            }
            GameObject.Find("Web").GetComponent<SpriteRenderer>().maskInteraction = SpriteMaskInteraction.VisibleOutsideMask;
        }
        if (Select == 2)
        {
            GameObject.Find("HandIcon").GetComponent<tk2dButton>().enabled = false;
            Destroy(GameObject.Find("HandIcon").GetComponent<Animator>());
            Tools[1].transform.DOMoveX(-3.79f, 1f, false).SetEase(Ease.OutBounce);
            // i runs 1 to 9, covering HandMask1 through HandMask9.
            for (int i = 1; i < 10; i++)
            {
                GameObject.Find("HandMask" + i).GetComponent<SpriteMask>().enabled = true;
                GameObject.Find("HandMask" + i).GetComponent<BoxCollider>().enabled = true;

            }
            GameObject.Find("Handlayer").GetComponent<SpriteRenderer>().maskInteraction = SpriteMaskInteraction.VisibleOutsideMask;
        }
        if (Select == 3)
        {
            GameObject.Find("BroomIcon").GetComponent<tk2dButton>().enabled = false;
            Destroy(GameObject.Find("BroomIcon").GetComponent<Animator>());
            Tools[2].transform.DOMoveX(-3.53f, 1f, false).SetEase(Ease.OutBounce);
            // The broom uses only the Dust collider and no masks. Drag turns its own child
            // collider and particles on and off while it is held.
            GameObject.Find("Dust").GetComponent<BoxCollider>().enabled = true;


        }
        if (Select == 4)
        {
            GameObject.Find("WaterIcon").GetComponent<tk2dButton>().enabled = false;
            Destroy(GameObject.Find("WaterIcon").GetComponent<Animator>());
            Tools[3].transform.DOMoveX(-3.53f, 1f, false).SetEase(Ease.OutBounce);
            // i runs 1 to 2, so only WaterM1 and WaterM2 are enabled.
            for (int i = 1; i < 3; i++)
            {
 
                GameObject.Find("WaterM" + i).GetComponent<SpriteMask>().enabled = true;
                GameObject.Find("WaterM" + i).GetComponent<BoxCollider>().enabled = true;




            }
            GameObject.Find("Water").GetComponent<SpriteRenderer>().maskInteraction = SpriteMaskInteraction.VisibleOutsideMask;
        }

    }

    /// <summary>
    /// A zero-duration DOScale sets "ok" to unit scale immediately, instead of animating it.
    /// </summary>
    public void DoneText()
    {
        GameObject.Find("ok").transform.DOScale(new Vector2(1f, 1f), 0f);
    }
    /// <summary>
    /// Must be started as a coroutine. After half a second it hides the black intro screen and
    /// reveals the animation object.
    /// </summary>
    IEnumerator OkBtn()
    {
        yield return new WaitForSeconds(0.5f);
        BlackScreeen.SetActive(false);
        AnimationObj.SetActive(true);
    }

    /// <summary>
    /// Select 1 selects walls at price 300 and Select 2 selects floors at 400. Each resets its
    /// NextSceneScript index to 0, shows that sprite and price, and may enable the preview button.
    /// Select 3 and 4 set the price to 0, hide Text1 and clear their sub-panels so
    /// FurnitureSelection or AccesSelection can fill them. Every FindObjectOfType call searches the
    /// scene again, and all of them must resolve to the same single NextSceneScript.
    /// </summary>
    void Boxes(int Select)
    {
        ralsanix.elnerex.click();
        if (Select==1)
        {
            FindObjectOfType<NextSceneScript>().Text1.SetActive(true);
            BoxesSelection[0].SetActive(true);
            BoxesSelection[1].SetActive(false);
            BoxesSelection[2].SetActive(false);
            BoxesSelection[3].SetActive(false);
            FindObjectOfType<NextSceneScript>().right2 = 0;
			// Shows the first wall sprite, matching the right2 index just set to 0.
			GameObject.Find("WallSecond").GetComponent<SpriteRenderer>().sprite = FindObjectOfType<NextSceneScript>().Walls[FindObjectOfType<NextSceneScript>().right2];

			FindObjectOfType<NextSceneScript>().addmoney=300;
			FindObjectOfType<NextSceneScript>().TextAll[0].text = ""+ FindObjectOfType<NextSceneScript>().addmoney;
			// Looks up the Namewall key with the right2 index that was just reset.
			if (PlayerPrefs.GetInt("Namewall" + FindObjectOfType<NextSceneScript>().right2) == 1)
			{
				FindObjectOfType<NextSceneScript>().TextAll[0].text = "Open";
				GameObject.Find("WallSecond").GetComponent<tk2dButton>().enabled = true;

			}
			// Example: ItemCount 350 enables the wall button at 300, but would not enable the
			// floor button at 400. This only ever enables the button. It does not disable one left
			// enabled earlier.
			if (PlayerPrefs.GetInt("ItemCount") >= FindObjectOfType<NextSceneScript>().addmoney)
			{
				Debug.Log("AAA");
				GameObject.Find("WallSecond").GetComponent<tk2dButton>().enabled = true;

			}
		}
		if (Select == 2)
        {
            FindObjectOfType<NextSceneScript>().Text1.SetActive(true);
            BoxesSelection[0].SetActive(false);
            BoxesSelection[1].SetActive(true);
            BoxesSelection[2].SetActive(false);
            BoxesSelection[3].SetActive(false);
            FindObjectOfType<NextSceneScript>().right1 = 0;
			GameObject.Find("FloorSecond").GetComponent<SpriteRenderer>().sprite = FindObjectOfType<NextSceneScript>().Floors[FindObjectOfType<NextSceneScript>().right1];

			FindObjectOfType<NextSceneScript>().addmoney = 400;
			FindObjectOfType<NextSceneScript>().TextAll[0].text = "" + FindObjectOfType<NextSceneScript>().addmoney;
			// Floors use the plain "Name" key prefix, so the check reads "Name0" here.
			if (PlayerPrefs.GetInt("Name" + FindObjectOfType<NextSceneScript>().right1) == 1)
			{
				FindObjectOfType<NextSceneScript>().TextAll[0].text = "Open";
				GameObject.Find("FloorSecond").GetComponent<tk2dButton>().enabled = true;

			}
			if (PlayerPrefs.GetInt("ItemCount") >= FindObjectOfType<NextSceneScript>().addmoney)
			{
				Debug.Log("AAA");
				GameObject.Find("FloorSecond").GetComponent<tk2dButton>().enabled = true;

			}
		}
		if (Select == 3)
        {
            // A price of 0 is written to the text before the furniture sub-panels are hidden.
            FindObjectOfType<NextSceneScript>().addmoney = 0;
            FindObjectOfType<NextSceneScript>().Text1.SetActive(false);
			FindObjectOfType<NextSceneScript>().TextAll[0].text = ""+ FindObjectOfType<NextSceneScript>().addmoney;

			Furniture[0].SetActive(false);
            Furniture[1].SetActive(false);
            BoxesSelection[0].SetActive(false);
            BoxesSelection[1].SetActive(false);
            BoxesSelection[2].SetActive(true);
            BoxesSelection[3].SetActive(false);
        }
        if (Select == 4)
        {
            FindObjectOfType<NextSceneScript>().addmoney = 0;
            FindObjectOfType<NextSceneScript>().Text1.SetActive(false);
			FindObjectOfType<NextSceneScript>().TextAll[0].text = ""+ FindObjectOfType<NextSceneScript>().addmoney;
			
			Accessories[0].SetActive(false);
            Accessories[1].SetActive(false);
            Accessories[2].SetActive(false);
            BoxesSelection[0].SetActive(false);
            BoxesSelection[1].SetActive(false);
            BoxesSelection[2].SetActive(false);
            BoxesSelection[3].SetActive(true);
        }

    }
	/// <summary>
	/// Select 1 shows the table at price 320 and Select 2 the chair at 410. Each follows the same
	/// steps as Boxes: set the price text, reset the index to 0, show that sprite, then enable the
	/// button when the NameTable or NameChair flag for that index is 1 or ItemCount covers the
	/// price.
	/// </summary>
	void FurnitureSelection(int Select)
	{
        ralsanix.elnerex.click();
        if (Select==1)

		{
			FindObjectOfType<NextSceneScript>().Text1.SetActive(true);
			FindObjectOfType<NextSceneScript>().addmoney = 320;
			FindObjectOfType<NextSceneScript>().TextAll[0].text =""+ FindObjectOfType<NextSceneScript>().addmoney;
			Furniture[0].SetActive(true);
			Furniture[1].SetActive(false);
			FindObjectOfType<NextSceneScript>().right4 = 0;
			GameObject.Find("TableSecond").GetComponent<SpriteRenderer>().sprite = FindObjectOfType<NextSceneScript>().tabless[FindObjectOfType<NextSceneScript>().right4];
			// With right4 reset to 0, the key read is "NameTable0".
			if (PlayerPrefs.GetInt("NameTable" + FindObjectOfType<NextSceneScript>().right4) == 1)
			{
				FindObjectOfType<NextSceneScript>().TextAll[0].text = "Open";
				GameObject.Find("TableSecond").GetComponent<tk2dButton>().enabled = true;

			}
			if (PlayerPrefs.GetInt("ItemCount") >= FindObjectOfType<NextSceneScript>().addmoney)
			{
				Debug.Log("AAA");
				GameObject.Find("TableSecond").GetComponent<tk2dButton>().enabled = true;

			}

		}
		if (Select == 2)
		{
			FindObjectOfType<NextSceneScript>().Text1.SetActive(true);
			FindObjectOfType<NextSceneScript>().addmoney = 410;
			FindObjectOfType<NextSceneScript>().TextAll[0].text =""+ FindObjectOfType<NextSceneScript>().addmoney;
			Furniture[0].SetActive(false);
			Furniture[1].SetActive(true);
			FindObjectOfType<NextSceneScript>().right3 = 0;
			GameObject.Find("ChairSecond").GetComponent<SpriteRenderer>().sprite = FindObjectOfType<NextSceneScript>().Chairss[FindObjectOfType<NextSceneScript>().right3];
			if (PlayerPrefs.GetInt("NameChair" + FindObjectOfType<NextSceneScript>().right3) == 1)
			{
				FindObjectOfType<NextSceneScript>().TextAll[0].text = "Open";
				GameObject.Find("ChairSecond").GetComponent<tk2dButton>().enabled = true;

			}
			// Example: ItemCount 400 unlocks the table at 320 but not the chair at 410.
			if (PlayerPrefs.GetInt("ItemCount") >= FindObjectOfType<NextSceneScript>().addmoney)
			{
				Debug.Log("AAA");
				GameObject.Find("ChairSecond").GetComponent<tk2dButton>().enabled = true;

			}

		}

	}
	/// <summary>
	/// Prices are 100 for the flower, 150 for the lamp and 50 for the phone. Each choice activates
	/// only its own Accessories entry, resets its index to 0 and applies the same
	/// owned-or-affordable rule to its preview button.
	/// </summary>
	void AccesSelection(int Select)
	{
        ralsanix.elnerex.click();
        if (Select==1)
        {
            FindObjectOfType<NextSceneScript>().Text1.SetActive(true);
            FindObjectOfType<NextSceneScript>().addmoney = 100;
			FindObjectOfType<NextSceneScript>().TextAll[0].text = ""+FindObjectOfType<NextSceneScript>().addmoney;
            Accessories[0].SetActive(true);
            Accessories[1].SetActive(false);
            Accessories[2].SetActive(false);
            FindObjectOfType<NextSceneScript>().right5 = 0;
			GameObject.Find("FlowerSecond").GetComponent<SpriteRenderer>().sprite = FindObjectOfType<NextSceneScript>().Flowersss[FindObjectOfType<NextSceneScript>().right5];
			if (PlayerPrefs.GetInt("NameFlower" + FindObjectOfType<NextSceneScript>().right5) == 1)
			{
				FindObjectOfType<NextSceneScript>().TextAll[0].text = "Open";
				GameObject.Find("FlowerSecond").GetComponent<tk2dButton>().enabled = true;

			}
			if (PlayerPrefs.GetInt("ItemCount") >= FindObjectOfType<NextSceneScript>().addmoney)
			{
				Debug.Log("AAA");
				GameObject.Find("FlowerSecond").GetComponent<tk2dButton>().enabled = true;

			}

		}
        if (Select == 2)
		{
			FindObjectOfType<NextSceneScript>().Text1.SetActive(true);
			FindObjectOfType<NextSceneScript>().addmoney = 150;
			FindObjectOfType<NextSceneScript>().TextAll[0].text =""+ FindObjectOfType<NextSceneScript>().addmoney;
			Accessories[0].SetActive(false);
			Accessories[1].SetActive(true);
			Accessories[2].SetActive(false);
			FindObjectOfType<NextSceneScript>().right6 = 0;
			GameObject.Find("LampSecond").GetComponent<SpriteRenderer>().sprite = FindObjectOfType<NextSceneScript>().Lampss[FindObjectOfType<NextSceneScript>().right6];
			if (PlayerPrefs.GetInt("NameLamp" + FindObjectOfType<NextSceneScript>().right6) == 1)
			{
				FindObjectOfType<NextSceneScript>().TextAll[0].text = "Open";
				GameObject.Find("LampSecond").GetComponent<tk2dButton>().enabled = true;

			}
			if (PlayerPrefs.GetInt("ItemCount") >= FindObjectOfType<NextSceneScript>().addmoney)
			{
				Debug.Log("AAA");
				GameObject.Find("LampSecond").GetComponent<tk2dButton>().enabled = true;

			}

		}
        if (Select == 3)
        {
            FindObjectOfType<NextSceneScript>().Text1.SetActive(true);
            FindObjectOfType<NextSceneScript>().addmoney = 50;
			FindObjectOfType<NextSceneScript>().TextAll[0].text =""+ FindObjectOfType<NextSceneScript>().addmoney;
            Accessories[0].SetActive(false);
            Accessories[1].SetActive(false);
            Accessories[2].SetActive(true);
            FindObjectOfType<NextSceneScript>().right7 = 0;
			GameObject.Find("PhoneSecond").GetComponent<SpriteRenderer>().sprite = FindObjectOfType<NextSceneScript>().Phoness[FindObjectOfType<NextSceneScript>().right7];
			if (PlayerPrefs.GetInt("NamePhone" + FindObjectOfType<NextSceneScript>().right7) == 1)
            {
                FindObjectOfType<NextSceneScript>().TextAll[0].text = "Open";
                GameObject.Find("PhoneSecond").GetComponent<tk2dButton>().enabled = true;

            }
            // Example: ItemCount 60 enables the phone at 50, while the flower at 100 would stay
            // locked.
            if (PlayerPrefs.GetInt("ItemCount") >= FindObjectOfType<NextSceneScript>().addmoney)
            {
                Debug.Log("AAA");
				GameObject.Find("PhoneSecond").GetComponent<tk2dButton>().enabled = true;

			}
			

		}

	}
	/// <summary>
	/// Loads the scene at build index 7.
	/// </summary>
	void Dressing()
	{
		SceneManager.LoadScene(7);
	}

    /// <summary>
    /// Random.Range with int bounds excludes the upper bound, so this loads build index 3, 4 or 5.
    /// Box is saved first so the Box object starts hidden when this scene is entered again.
    /// </summary>
    void StartScene()
    {
        PlayerPrefs.SetInt("Box", 1);
        SceneManager.LoadScene(Random.Range(3, 6));
    }
	// Update is called once per frame
	void Update ()
    {

        // GetKey is true on every frame the key is held. On Android the back button reports as
        // Escape, so either returns to build index 1.
        if (Input.GetKey(KeyCode.Escape))
        {
            SceneManager.LoadScene(1);
        }

    }

   
}
