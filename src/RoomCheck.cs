/*
 * Handles a click on a room item by comparing the item's tag with the tags of the four icons Ico0
 * to Ico3. A match sets the matching GameManager flag (A to D), sets that hint and clears the
 * other three, and plays feedback through elnerex. It then calls BedroomScript.AddItems, removes
 * the item and hides the icon. When all four flags are set, GameManager.Instance.checkScene is
 * counted up. At 8, checkUpdate is set to false and scene 3 loads after 1.5 seconds; otherwise the
 * flags and shopped entries are cleared and againRandom is called.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using ralsanix;

public class RoomCheck : MonoBehaviour
{
    /// <summary>
    /// Per-item copies of the flags. The round check reads only the GameManager flags, which
    /// outlive this item.
    /// </summary>
    private bool A, B, C, D;


    // Use this for initialization
    void Start()
    {

    }

    /// <summary>
    /// Runs when the item's collider is clicked. The four tag checks are separate ifs, not
    /// else-ifs, so an item whose tag matches several icons runs every matching branch. All four
    /// objects named Ico0 to Ico3 must exist and be active, since GameObject.Find returns only
    /// active objects and a missing one makes .tag throw.
    /// </summary>
    private void OnMouseDown()
    {
        if (this.gameObject.tag == GameObject.Find("Ico0").tag) //If tag is same as respective tag of the buildin Ico0 then follow this
        {
            A = true;
            GameManager.Instance.A = true;
            elnerex.splendid();
            elnerex.hit(this.gameObject);
            FindObjectOfType<BedroomScript>().AddItems();
            // Destroy takes effect at the end of the frame, so the lines after it can still use
            // this object and its components.
            Destroy(this.gameObject.GetComponent<BoxCollider>());
            this.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            Destroy(this.gameObject);
            GameManager.Instance.hint1 = true;
            GameManager.Instance.hint2 = false;
            GameManager.Instance.hint3 = false;
            GameManager.Instance.hint4 = false;
            Debug.Log("Hint1" + GameManager.Instance.hint1);
            // Only the icon's renderer is turned off, not its GameObject, so GameObject.Find still
            // finds it on later clicks and its tag can still be compared.
            GameObject.Find("Ico0").GetComponent<SpriteRenderer>().enabled = false;
            // This block is repeated in all four branches, so a change to the round logic has to
            // be made in each copy. It is reached after every match but passes only once all four
            // flags of the round are set.
            if (GameManager.Instance.A && GameManager.Instance.B && GameManager.Instance.C && GameManager.Instance.D)
            {
                // checkScene counts completed rounds. For example, after seven rounds it is 7, and
                // completing the eighth makes it 8 and ends the level below.
                GameManager.Instance.checkScene++;
                Debug.Log("Value................." + GameManager.Instance.checkScene);

                if (GameManager.Instance.checkScene == 8)
                {
                    FindObjectOfType<BedroomScript>().checkUpdate = false;
                    elnerex.good_job();
                    elnerex.particles_3();
                    FindObjectOfType<BedroomScript>().StartCoroutine(DoneNext());
                }
                else
                {
                    // Starting a new round: checkUpdate is set back to true and the four flags are
                    // cleared, so all four items must be found again.
                    FindObjectOfType<BedroomScript>().checkUpdate = true;
                    GameManager.Instance.A = false;
                    GameManager.Instance.B = false;
                    GameManager.Instance.C = false;
                    GameManager.Instance.D = false;

                    // ShopedIndexs must hold at least four entries here. The first four are used
                    // as positions in Itemssss and Icons, and those entries are set to null before
                    // the list is cleared.
                    for (int i = 0; i < 4; i++)
                    {
                        FindObjectOfType<BedroomScript>().Itemssss[FindObjectOfType<BedroomScript>().ShopedIndexs[i]] = null;
                        FindObjectOfType<BedroomScript>().Icons[FindObjectOfType<BedroomScript>().ShopedIndexs[i]] = null;
                    }

                    FindObjectOfType<BedroomScript>().ShopedIndexs.Clear();
                   
                    // againRandom is called last, so it sees an empty ShopedIndexs and the nulled
                    // entries.
                    FindObjectOfType<BedroomScript>().againRandom();
                }
            }

        }
        // Same steps as the Ico0 branch for flag B and hint2, with elnerex.good_job as feedback.
        // The renderer is disabled after Destroy is called, which still works because destruction
        // waits until the end of the frame.
        if (this.gameObject.tag == GameObject.Find("Ico1").tag) // if tag is same as respective tag of Ico1 follow this

        {

            B = true;
            GameManager.Instance.B = true;
            FindObjectOfType<BedroomScript>().AddItems();
            GameManager.Instance.hint2 = true;
            GameManager.Instance.hint1 = false;
            GameManager.Instance.hint3 = false;
            GameManager.Instance.hint4 = false;
            Debug.Log("Hint2" + GameManager.Instance.hint2);
            elnerex.good_job();
            elnerex.hit(this.gameObject);
            Destroy(this.gameObject.GetComponent<BoxCollider>());
            Destroy(this.gameObject);
            this.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Ico1").GetComponent<SpriteRenderer>().enabled = false;

            if (GameManager.Instance.A && GameManager.Instance.B && GameManager.Instance.C && GameManager.Instance.D)
            {
                GameManager.Instance.checkScene++;
                Debug.Log("Value................." + GameManager.Instance.checkScene);

                if (GameManager.Instance.checkScene == 8)
                {
                    FindObjectOfType<BedroomScript>().checkUpdate = false;
                    elnerex.good_job();
                    elnerex.particles_3();
                    FindObjectOfType<BedroomScript>().StartCoroutine(DoneNext());
                }
                else
                {
                    FindObjectOfType<BedroomScript>().checkUpdate = true;
                    GameManager.Instance.A = false;
                    GameManager.Instance.B = false;
                    GameManager.Instance.C = false;
                    GameManager.Instance.D = false;
                    for (int i = 0; i < 4; i++)
                    {
                        FindObjectOfType<BedroomScript>().Itemssss[FindObjectOfType<BedroomScript>().ShopedIndexs[i]] = null;
                        FindObjectOfType<BedroomScript>().Icons[FindObjectOfType<BedroomScript>().ShopedIndexs[i]] = null;
                    }
                    Debug.Log("Sprite");
                    FindObjectOfType<BedroomScript>().ShopedIndexs.Clear();
                  
                    FindObjectOfType<BedroomScript>().againRandom();
                }
            }

        }

        // Sets flag C and hint3 and uses elnerex.nice as feedback. The flag is set after Destroy
        // is called, but still before the round check reads it.
        if (this.gameObject.tag == GameObject.Find("Ico2").tag) //if tag is same as respective tag of Ico2 follow this
        {
            FindObjectOfType<BedroomScript>().AddItems();
            GameManager.Instance.hint3 = true;
            GameManager.Instance.hint1 = false;
            GameManager.Instance.hint2 = false;
            GameManager.Instance.hint4 = false;
            elnerex.nice();
            elnerex.hit(this.gameObject);
            Debug.Log("Hint3" + GameManager.Instance.hint3);
            Destroy(this.gameObject.GetComponent<BoxCollider>());
            Destroy(this.gameObject);
            this.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            C = true;
            GameManager.Instance.C = true;
            GameObject.Find("Ico2").GetComponent<SpriteRenderer>().enabled = false;
            if (GameManager.Instance.A && GameManager.Instance.B && GameManager.Instance.C && GameManager.Instance.D)
            {
                GameManager.Instance.checkScene++;
                Debug.Log("Value................." + GameManager.Instance.checkScene);

                if (GameManager.Instance.checkScene == 8)
                {
                    FindObjectOfType<BedroomScript>().checkUpdate = false;
                    elnerex.good_job();
                    elnerex.particles_3();
                    FindObjectOfType<BedroomScript>().StartCoroutine(DoneNext());
                }
                else
                {
                    FindObjectOfType<BedroomScript>().checkUpdate = true;
                    GameManager.Instance.A = false;
                    GameManager.Instance.B = false;
                    GameManager.Instance.C = false;
                    GameManager.Instance.D = false;
                    for (int i =0;i < 4; i++)
                    {
                        FindObjectOfType<BedroomScript>().Itemssss[FindObjectOfType<BedroomScript>().ShopedIndexs[i]] = null;
                        FindObjectOfType<BedroomScript>().Icons[FindObjectOfType<BedroomScript>().ShopedIndexs[i]] = null;
                    }
                    FindObjectOfType<BedroomScript>().ShopedIndexs.Clear();
                   
                    FindObjectOfType<BedroomScript>().againRandom();
                }
            }

        }

        // Sets GameManager.Instance.D and hint4, plays elnerex.amazing, and then follows the same
        // removal and round steps.
        if (this.gameObject.tag == GameObject.Find("Ico3").tag)
        {
            GameManager.Instance.D = true;
            FindObjectOfType<BedroomScript>().AddItems();
            GameManager.Instance.hint4 = true;
            GameManager.Instance.hint1 = false;
            GameManager.Instance.hint2 = false;
            GameManager.Instance.hint3 = false;
            Debug.Log("Hint4" + GameManager.Instance.hint4);

            elnerex.amazing();

            elnerex.hit(this.gameObject);
            Destroy(this.gameObject.GetComponent<BoxCollider>());
            this.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            Destroy(this.gameObject);
            GameObject.Find("Ico3").GetComponent<SpriteRenderer>().enabled = false;
            if (GameManager.Instance.A && GameManager.Instance.B && GameManager.Instance.C && GameManager.Instance.D)
            {
                GameManager.Instance.checkScene++;
                Debug.Log("Value................." + GameManager.Instance.checkScene);

                if (GameManager.Instance.checkScene == 8)
                {
                    FindObjectOfType<BedroomScript>().checkUpdate = false;
                    elnerex.good_job();
                    elnerex.particles_3();
                    FindObjectOfType<BedroomScript>().StartCoroutine(DoneNext());
                }
                else
                {
                    FindObjectOfType<BedroomScript>().checkUpdate = true;

                    GameManager.Instance.A = false;
                    GameManager.Instance.B = false;
                    GameManager.Instance.C = false;
                    GameManager.Instance.D = false;
                    // Nulls the Itemssss and Icons entries at the first four shopped positions.
                    // For example, ShopedIndexs [2, 5, 0, 7] clears indexes 2, 5, 0 and 7 in both
                    // arrays.
                    for (int i = 0; i < 4; i++)
                    {
                        FindObjectOfType<BedroomScript>().Itemssss[FindObjectOfType<BedroomScript>().ShopedIndexs[i]] = null;
                        FindObjectOfType<BedroomScript>().Icons[FindObjectOfType<BedroomScript>().ShopedIndexs[i]] = null;
                    }
                    FindObjectOfType<BedroomScript>().ShopedIndexs.Clear();
                    
                    FindObjectOfType<BedroomScript>().againRandom();
                }
            }

        }

    }

    IEnumerator DoneNext()
    {
        // Loads the scene at build index 3 after 1.5 seconds. It runs on BedroomScript, since this
        // item is destroyed at the end of the frame.
        yield return new WaitForSeconds(1.5f);
        Application.LoadLevel(3);
    }


    // Update is called once per frame
    void Update()
    {
    }
}
