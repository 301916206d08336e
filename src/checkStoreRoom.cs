/*
 * Handles a click on a store-room item by matching its tag against the tags of the four scene
 * objects Ico0 to Ico3. A match marks that slot as found in GameManager, calls
 * StoreRoomScript.AddItems, sets the matching hint flag, plays the elnerex feedback, hides the
 * slot icon and destroys the item. Once GameManager's A, B, C and D are all true, a round is
 * complete and checkScene goes up by one. On the eighth completed round StoreRoomScript's
 * checkUpdate is switched off and DoneNext runs. On any other round the four flags are cleared,
 * and StoreRoomScript's chosen slots are emptied and drawn again with againRandom.
 */
using UnityEngine;
using System.Collections;
using ralsanix;

/// <summary>
/// The object needs a collider, since OnMouseDown only fires for clicks on one. It also needs a
/// BoxCollider and a SpriteRenderer, which every matching branch destroys and hides.
/// </summary>
public class checkStoreRoom : MonoBehaviour
{
    /// <summary>
    /// These are per-object marks; the round-completion checks below read only the GameManager
    /// copies of these flags.
    /// </summary>
    bool A = false, B = false, C = false, D = false;
    // Use this for initialization
    void Start()
    {
    }
    /// <summary>
    /// The four tag checks are separate ifs, not else-ifs, so if two of Ico0 to Ico3 share a tag,
    /// one click runs each matching branch. GameObject.Find returns null for a missing name, and
    /// reading tag on null throws, so all four Ico objects must exist in the scene.
    /// </summary>
    void OnMouseDown()
    {

        if (this.gameObject.tag == GameObject.Find("Ico0").tag)
        {
            A = true;
            GameManager.Instance.A = true;
            FindObjectOfType<StoreRoomScript>().AddItems();
            elnerex.click();
            elnerex.hit(gameObject);
            // Destroy is deferred to the end of the frame, so gameObject stays usable for the rest
            // of this call, including the sprite change that follows Destroy in the Ico1 and Ico2
            // branches.
            Destroy(gameObject.GetComponent<BoxCollider>());
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            Destroy(gameObject);
            // Exactly one hint flag is left true, the one for the slot just found; each other
            // branch does the same for its own slot.
            GameManager.Instance.hint1 = true;
            GameManager.Instance.hint2 = false;
            GameManager.Instance.hint3 = false;
            GameManager.Instance.hint4 = false;
            Debug.Log("Hint1" + GameManager.Instance.hint1);
            GameObject.Find("Ico0").GetComponent<SpriteRenderer>().enabled = false;
            // Only the click that sets the last of the four flags completes the round; earlier
            // clicks just mark their slot and return.
            if (GameManager.Instance.A && GameManager.Instance.B && GameManager.Instance.C && GameManager.Instance.D)
            {
                GameManager.Instance.checkScene++;

                Debug.Log("Value................." + GameManager.Instance.checkScene);
                // checkScene counts completed rounds: after seven rounds it is 7, and the round
                // that raises it to 8 ends the scene instead of starting a new draw.
                if (GameManager.Instance.checkScene == 8)

                {
                    // In this case the four flags are left set and no new round is drawn.
                    FindObjectOfType<StoreRoomScript>().checkUpdate = false;
                    FindObjectOfType<StoreRoomScript>().StartCoroutine(DoneNext());
                }
                else
                {
                    // Otherwise the round restarts: the flags are cleared so the next four finds
                    // count again, and checkUpdate is set true on StoreRoomScript.
                    FindObjectOfType<StoreRoomScript>().checkUpdate = true;
                    GameManager.Instance.A = false;
                    GameManager.Instance.B = false;
                    GameManager.Instance.C = false;
                    GameManager.Instance.D = false;

                    // Nulls the Itemssss and Icons entries at the first four indices in
                    // ShopedIndexs, so the list must hold at least four entries. The list is
                    // cleared only after this loop, because the loop reads its indices from it.
                    for(int i = 0; i < 4; i++)
                    {
                        FindObjectOfType<StoreRoomScript>().Itemssss[FindObjectOfType<StoreRoomScript>().ShopedIndexs[i]] = null;
                        FindObjectOfType<StoreRoomScript>().Icons[FindObjectOfType<StoreRoomScript>().ShopedIndexs[i]] = null;
                    }
                    FindObjectOfType<StoreRoomScript>().ShopedIndexs.Clear();
                    // againRandom runs last, after the old slots and the index list have been
                    // emptied.
                    FindObjectOfType<StoreRoomScript>().againRandom();
                }

            }
        }
        // Same flow for slot B, except that the item is destroyed before its sprite is hidden;
        // this still works because destruction waits for the end of the frame.
        if (this.gameObject.tag == GameObject.Find("Ico1").tag)
        {
            B = true;
            GameManager.Instance.B = true;
            FindObjectOfType<StoreRoomScript>().AddItems();
            GameManager.Instance.hint2 = true;
            GameManager.Instance.hint1 = false;
            GameManager.Instance.hint3 = false;
            GameManager.Instance.hint4 = false;
            Debug.Log("Hint2" + GameManager.Instance.hint2);
            elnerex.click();
            elnerex.hit(gameObject);
            Destroy(gameObject.GetComponent<BoxCollider>());
            Destroy(gameObject);
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Ico1").GetComponent<SpriteRenderer>().enabled = false;
            if (GameManager.Instance.A && GameManager.Instance.B && GameManager.Instance.C && GameManager.Instance.D)
            {
                GameManager.Instance.checkScene++;

                Debug.Log("Value................." + GameManager.Instance.checkScene);
                if (GameManager.Instance.checkScene == 8)

                {
                    FindObjectOfType<StoreRoomScript>().checkUpdate = false;
                    FindObjectOfType<StoreRoomScript>().StartCoroutine(DoneNext());
                }
                else
                {
                    FindObjectOfType<StoreRoomScript>().checkUpdate = true;
                    GameManager.Instance.A = false;
                    GameManager.Instance.B = false;
                    GameManager.Instance.C = false;
                    GameManager.Instance.D = false;

                    for (int i = 0; i < 4; i++)
                    {
                        FindObjectOfType<StoreRoomScript>().Itemssss[FindObjectOfType<StoreRoomScript>().ShopedIndexs[i]] = null;
                        FindObjectOfType<StoreRoomScript>().Icons[FindObjectOfType<StoreRoomScript>().ShopedIndexs[i]] = null;
                    }
                    Debug.Log("Sprite");
                    FindObjectOfType<StoreRoomScript>().ShopedIndexs.Clear();
                    FindObjectOfType<StoreRoomScript>().againRandom();
                }
            }
        }
        // Same flow for slot C, except that the flags are set after the feedback rather than
        // first; the completion check still comes after them.
        if (this.gameObject.tag == GameObject.Find("Ico2").tag)
        {
            FindObjectOfType<StoreRoomScript>().AddItems();
            GameManager.Instance.hint3 = true;
            GameManager.Instance.hint1 = false;
            GameManager.Instance.hint2 = false;
            GameManager.Instance.hint4 = false;
            Debug.Log("Hint3" + GameManager.Instance.hint3);
            elnerex.click();
            elnerex.hit(gameObject);
            Destroy(gameObject.GetComponent<BoxCollider>());
            Destroy(gameObject);
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            C = true;
            GameManager.Instance.C = true;
            GameObject.Find("Ico2").GetComponent<SpriteRenderer>().enabled = false;
            if (GameManager.Instance.A && GameManager.Instance.B && GameManager.Instance.C && GameManager.Instance.D)
            {
                GameManager.Instance.checkScene++;

                Debug.Log("Value................." + GameManager.Instance.checkScene);
                if (GameManager.Instance.checkScene == 8)

                {
                    FindObjectOfType<StoreRoomScript>().checkUpdate = false;
                    FindObjectOfType<StoreRoomScript>().StartCoroutine(DoneNext());
                }
                else
                {
                    FindObjectOfType<StoreRoomScript>().checkUpdate = true;
                    GameManager.Instance.A = false;
                    GameManager.Instance.B = false;
                    GameManager.Instance.C = false;
                    GameManager.Instance.D = false;

                    for (int i = 0; i < 4; i++)
                    {
                        FindObjectOfType<StoreRoomScript>().Itemssss[FindObjectOfType<StoreRoomScript>().ShopedIndexs[i]] = null;
                        FindObjectOfType<StoreRoomScript>().Icons[FindObjectOfType<StoreRoomScript>().ShopedIndexs[i]] = null;
                    }
                    FindObjectOfType<StoreRoomScript>().ShopedIndexs.Clear();
                    FindObjectOfType<StoreRoomScript>().againRandom();
                }
            }
        }
        // Same flow for slot D, except that only the GameManager flag is set here, not this
        // object's D.
        if (this.gameObject.tag == GameObject.Find("Ico3").tag)
        {
            GameManager.Instance.D = true;
            FindObjectOfType<StoreRoomScript>().AddItems();
            GameManager.Instance.hint4 = true;
            GameManager.Instance.hint1 = false;
            GameManager.Instance.hint2 = false;
            GameManager.Instance.hint3 = false;
            Debug.Log("Hint4" + GameManager.Instance.hint4);
            elnerex.click();
            elnerex.hit(gameObject);
            Destroy(gameObject.GetComponent<BoxCollider>());
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            Destroy(gameObject);
            GameObject.Find("Ico3").GetComponent<SpriteRenderer>().enabled = false;
            if (GameManager.Instance.A && GameManager.Instance.B && GameManager.Instance.C && GameManager.Instance.D)
            {
                GameManager.Instance.checkScene++;

                Debug.Log("Value................." + GameManager.Instance.checkScene);
                if (GameManager.Instance.checkScene == 8)

                {
                    FindObjectOfType<StoreRoomScript>().checkUpdate = false;
                    FindObjectOfType<StoreRoomScript>().StartCoroutine(DoneNext());
                }
                else
                {
                    FindObjectOfType<StoreRoomScript>().checkUpdate = true;
                    GameManager.Instance.A = false;
                    GameManager.Instance.B = false;
                    GameManager.Instance.C = false;
                    GameManager.Instance.D = false;

                    for (int i = 0; i < 4; i++)
                    {
                        FindObjectOfType<StoreRoomScript>().Itemssss[FindObjectOfType<StoreRoomScript>().ShopedIndexs[i]] = null;
                        FindObjectOfType<StoreRoomScript>().Icons[FindObjectOfType<StoreRoomScript>().ShopedIndexs[i]] = null;
                    }
                    FindObjectOfType<StoreRoomScript>().ShopedIndexs.Clear();
                    FindObjectOfType<StoreRoomScript>().againRandom();
                }
            }
        }
    }
    /// <summary>
    /// Plays the success sound and particles, then loads scene build index 5 a second later. It
    /// runs on StoreRoomScript, since this item is destroyed at the end of the frame.
    /// </summary>
    IEnumerator DoneNext()
    {
        // The feedback plays at once, and the one-second wait lets it be seen before the scene
        // changes.
        elnerex.good_job();
        elnerex.particles_1();
        yield return new WaitForSeconds(1f);
        Application.LoadLevel(5);
        Debug.Log("SceneLoadddddddddd");
    }
    // Update is called once per frame
    void Update()
    {
    }
}
