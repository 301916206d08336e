/*
 * Handles a click on a kitchen item and checks it against the four icon objects Ico0 to Ico3 by
 * tag. A match sets that icon's shared flag (A to D) in GameManager, makes only that icon's hint
 * flag true, adds items through KitchenScript, removes the clicked item and hides the icon. When
 * all four shared flags are true, one round is counted in GameManager.checkScene. At eight rounds
 * the level ends with praise and a delayed load of the next scene. Any other count clears the
 * flags and the four shopped slots in KitchenScript so it can pick new items with againRandom.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class checkkitchen : MonoBehaviour
{
    /// <summary>
    /// The first three branches of OnMouseDown set A, B and C, but the round check reads only the
    /// GameManager copies of these flags.
    /// </summary>
    private bool A;
    private bool B;
    private bool C;
    private bool D;




    // Use this for initialization
    void Start()
    {

    }


    /// <summary>
    /// Unity calls this when the collider on this object is clicked. The four checks are separate
    /// ifs, not else-ifs, so one click runs every branch whose icon has the same tag as this
    /// object. Each Ico object must exist and be active, because GameObject.Find returns only
    /// active objects and a null result throws here.
    /// </summary>
    void OnMouseDown()
    {

        // A match with Ico0 fills the first of the four slots for this round, shared as
        // GameManager.A.
        if (this.gameObject.tag == GameObject.Find("Ico0").tag)
        {
            this.A = true;
            GameManager.Instance.A = true;
            FindObjectOfType<KitchenScript>().AddItems();
             ralsanix.elnerex.click();
            ralsanix.elnerex.hit(gameObject);
            // Destroy takes effect at the end of the frame, so the lines after it can still reach
            // this object and its components. Disabling the sprite hides the item at once.
            Destroy(this.gameObject.GetComponent<BoxCollider>());
            this.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            Destroy(this.gameObject);
            // Only the hint for the icon just matched stays true, and the other three are cleared.
            GameManager.Instance.hint1 = true;
            GameManager.Instance.hint2 = false;
            GameManager.Instance.hint3 = false;
            GameManager.Instance.hint4 = false;
            Debug.Log("Hint1" + GameManager.Instance.hint1);
            GameObject.Find("Ico0").GetComponent<SpriteRenderer>().enabled = false;
            // The round is complete only when all four shared flags are true, whichever order the
            // items were clicked in.
            if (GameManager.Instance.A == true&& GameManager.Instance.B == true && GameManager.Instance.C == true && GameManager.Instance.D == true)
            {
                // checkScene counts completed rounds. If it was 7, this round makes it 8 and the
                // level ends. If it was 3, it becomes 4 and a new round begins in the else branch.
                GameManager.Instance.checkScene++;
                Debug.Log("Value................."+GameManager.Instance.checkScene);
                if (GameManager.Instance.checkScene == 8)
                {
                    // Sets checkUpdate on KitchenScript to false for the last round and to true
                    // for the rounds before it. The coroutine is started on KitchenScript because
                    // this object is destroyed at the end of the frame.
                    FindObjectOfType<KitchenScript>().checkUpdate = false;
                     ralsanix.elnerex.good_job(); 
                    ralsanix.elnerex.particles_3();
                    FindObjectOfType<KitchenScript>().StartCoroutine(DoneNext());
                }
                else
                {
                    // Clears the shared flags so the next round needs all four matches again.
                    FindObjectOfType<KitchenScript>().checkUpdate = true;
                    GameManager.Instance.A = false;
                    GameManager.Instance.B = false;
                    GameManager.Instance.C = false;
                    GameManager.Instance.D = false;
                    // ShopedIndexs must hold at least four entries here. Each of the first four
                    // names a slot in both Itemssss and Icons, and that slot is set to null.
                    for (int i = 0; i < 4; i++)
                    {
                        FindObjectOfType<KitchenScript>().Itemssss[FindObjectOfType<KitchenScript>().ShopedIndexs[i]] = null;
                        FindObjectOfType<KitchenScript>().Icons[FindObjectOfType<KitchenScript>().ShopedIndexs[i]] = null;
                    }

                    // The list is emptied only after the loop, which still reads it, and before
                    // againRandom runs.
                    FindObjectOfType<KitchenScript>().ShopedIndexs.Clear();
                    FindObjectOfType<KitchenScript>().againRandom();



                }

            }

        }
        // The Ico1 branch does the same work for flag B. Here the object is destroyed before its
        // sprite is disabled, which still works because the destruction is deferred.
        if (this.gameObject.tag == GameObject.Find("Ico1").tag)
        {
            this.B = true;
            GameManager.Instance.B = true;
            FindObjectOfType<KitchenScript>().AddItems();
            GameManager.Instance.hint2 = true;
            GameManager.Instance.hint1 = false;
            GameManager.Instance.hint3 = false;
            GameManager.Instance.hint4 = false;
            Debug.Log("Hint2" + GameManager.Instance.hint2);
            ralsanix.elnerex.click();
            ralsanix.elnerex.hit(gameObject);
            Destroy(this.gameObject.GetComponent<BoxCollider>());
            Destroy(this.gameObject);
            this.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Ico1").GetComponent<SpriteRenderer>().enabled = false;
            if (GameManager.Instance.A == true && GameManager.Instance.B == true && GameManager.Instance.C == true && GameManager.Instance.D == true)
            {
                GameManager.Instance.checkScene++;
                Debug.Log("Value................." + GameManager.Instance.checkScene);
                if (GameManager.Instance.checkScene == 8)
                {
                    FindObjectOfType<KitchenScript>().checkUpdate = false;
                  ralsanix.elnerex.good_job();
                    ralsanix.elnerex.particles_3();
                    FindObjectOfType<KitchenScript>().StartCoroutine(DoneNext());
                }
                else
                {
                    FindObjectOfType<KitchenScript>().checkUpdate = true;
                    GameManager.Instance.A = false;
                    GameManager.Instance.B = false;
                    GameManager.Instance.C = false;
                    GameManager.Instance.D = false;
                    for (int i = 0; i < 4; i++)
                    {
                        FindObjectOfType<KitchenScript>().Itemssss[FindObjectOfType<KitchenScript>().ShopedIndexs[i]] = null;
                        FindObjectOfType<KitchenScript>().Icons[FindObjectOfType<KitchenScript>().ShopedIndexs[i]] = null;
                    }
                    // Logged only on this branch's reset path.
                    Debug.Log("Sprite");
                    FindObjectOfType<KitchenScript>().ShopedIndexs.Clear();
                    FindObjectOfType<KitchenScript>().againRandom();
                }

            }


        }
        // The Ico2 branch sets flag C after the hint and destroy calls, but still before the
        // completion check, so the check sees it.
        if (this.gameObject.tag == GameObject.Find("Ico2").tag)
        {
            FindObjectOfType<KitchenScript>().AddItems();
            GameManager.Instance.hint3 = true;
            GameManager.Instance.hint1 = false;
            GameManager.Instance.hint2 = false;
            GameManager.Instance.hint4 = false;
            Debug.Log("Hint3" + GameManager.Instance.hint3);
            ralsanix.elnerex.click();
            ralsanix.elnerex.hit(gameObject);
            Destroy(this.gameObject.GetComponent<BoxCollider>());
            Destroy(this.gameObject);
            this.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            // Set on this component only, while the completion check below reads the GameManager
            // copy.
            this.C = true;
            GameManager.Instance.C = true;
            GameObject.Find("Ico2").GetComponent<SpriteRenderer>().enabled = false;
            if (GameManager.Instance.A == true && GameManager.Instance.B == true && GameManager.Instance.C == true && GameManager.Instance.D == true)
            {
                GameManager.Instance.checkScene++;
                Debug.Log("Value................." + GameManager.Instance.checkScene);
                if (GameManager.Instance.checkScene == 8)
                {
                    FindObjectOfType<KitchenScript>().checkUpdate = false;
                     ralsanix.elnerex.good_job();
                    ralsanix.elnerex.particles_3();
                   
                    FindObjectOfType<KitchenScript>().StartCoroutine(DoneNext());
                }
                else
                {
                    FindObjectOfType<KitchenScript>().checkUpdate = true;
                    GameManager.Instance.A = false;
                    GameManager.Instance.B = false;
                    GameManager.Instance.C = false;
                    GameManager.Instance.D = false;
                    for (int i = 0; i < 4; i++)
                    {
                        FindObjectOfType<KitchenScript>().Itemssss[FindObjectOfType<KitchenScript>().ShopedIndexs[i]] = null;
                        FindObjectOfType<KitchenScript>().Icons[FindObjectOfType<KitchenScript>().ShopedIndexs[i]] = null;
                    }

                    FindObjectOfType<KitchenScript>().ShopedIndexs.Clear();
                    FindObjectOfType<KitchenScript>().againRandom();
                }

            }

        }
        // The Ico3 branch sets only the shared flag D and leaves the local D unchanged.
        if (this.gameObject.tag == GameObject.Find("Ico3").tag)
        {
            // Set before AddItems, as in the other branches.
            GameManager.Instance.D = true;
        FindObjectOfType<KitchenScript>().AddItems();
            GameManager.Instance.hint4 = true;
            GameManager.Instance.hint1 = false;
            GameManager.Instance.hint2 = false;
            GameManager.Instance.hint3 = false;
            Debug.Log("Hint4" + GameManager.Instance.hint4);
            ralsanix.elnerex.click();
            ralsanix.elnerex.hit(gameObject);
            Destroy(this.gameObject.GetComponent<BoxCollider>());
            this.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            Destroy(this.gameObject);
            // Hides the matched icon so it is no longer shown for this round.
            GameObject.Find("Ico3").GetComponent<SpriteRenderer>().enabled = false;
            if (GameManager.Instance.A == true && GameManager.Instance.B == true && GameManager.Instance.C == true && GameManager.Instance.D == true)
            {
                GameManager.Instance.checkScene++;
                Debug.Log("Value................." + GameManager.Instance.checkScene);
                if (GameManager.Instance.checkScene == 8)
                {
                    FindObjectOfType<KitchenScript>().checkUpdate = false;
                    ralsanix.elnerex.good_job();
                    ralsanix.elnerex.particles_3();
                  
                    FindObjectOfType<KitchenScript>().StartCoroutine(DoneNext());
                }
                else
                {
                    FindObjectOfType<KitchenScript>().checkUpdate = true;
                    GameManager.Instance.A = false;
                    GameManager.Instance.B = false;
                    GameManager.Instance.C = false;
                    GameManager.Instance.D = false;
                    for (int i = 0; i < 4; i++)
                    {
                        FindObjectOfType<KitchenScript>().Itemssss[FindObjectOfType<KitchenScript>().ShopedIndexs[i]] = null;
                        FindObjectOfType<KitchenScript>().Icons[FindObjectOfType<KitchenScript>().ShopedIndexs[i]] = null;
                    }

                    FindObjectOfType<KitchenScript>().ShopedIndexs.Clear();
                    FindObjectOfType<KitchenScript>().againRandom();

                    
                }

            }



        }
    }




    /// <summary>
    /// After 1.5 seconds of praise, loads the scene with the next build index after the current one.
    /// Build index + 1 must exist in the build settings. It runs on KitchenScript, since this item
    /// is destroyed at the end of the frame.
    /// </summary>
    IEnumerator DoneNext()
    {
        // WaitForSeconds uses scaled time, so with Time.timeScale at 0 this wait never ends and no
        // scene is loaded.
        yield return new WaitForSeconds(1.5f);

        // Loads by build index. For example, if the current scene has index 2, the scene at index
        // 3 is loaded.
        Application.LoadLevel(Application.loadedLevel + 1);


    }
    // Update is called once per frame
    void Update()
    {

    }

  
}
