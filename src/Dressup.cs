/*
 * Runs a dress-up screen. Buttons switch between a dress panel and a hair panel and auto-scroll
 * the list. Kapry and Wal apply sprites from Dresss and Hairss to named scene objects. A and B
 * record that a dress and a hair choice have each been made. When both are set, Update slides the
 * Next button in and clears them, so the tween runs once per pair of choices. next loads build
 * index 6, and rateus opens a fixed URL.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class Dressup : MonoBehaviour {


    public GameObject[] Panels;



    public Sprite[] Hairss;
    public Sprite[] Dresss;
    private bool A;
    private bool B;
    // Use this for initialization
    void Start () {
	}
    /// <summary>
    /// After a half-second wait, t0 advances by deltaTime / duration each frame. Example: with
    /// duration 2 at 60 fps it rises about 0.0083 per frame and ends after about 120 frames. Lerp
    /// clamps t to 1, so an overshoot on the last frame still lands on endPosition. Both axes use
    /// the same values.
    /// </summary>
    IEnumerator AutoScroll(ScrollRect srollRect, float startPosition, float endPosition, float duration)
    {
        yield return new WaitForSeconds(0.5f);
        print("L");
        float t0 = 0;
        while (t0 < 1f)
        {
            t0 += Time.deltaTime / duration;
            srollRect.horizontalNormalizedPosition = Mathf.Lerp(startPosition, endPosition, t0);
            srollRect.verticalNormalizedPosition = Mathf.Lerp(startPosition, endPosition, t0);
            yield return null;
        }
    }
    void Btn(int select)
    {
        ralsanix.elnerex.click();
        if (select == 1)
        {
            ralsanix.elnerex.hit(GameObject.Find("dress-icon").gameObject);
            Panels[0].SetActive(true);
            Panels[1].SetActive(false);
        }
        if (select == 2)
        {
            ralsanix.elnerex.hit(GameObject.Find("hair-icon").gameObject);

            Panels[0].SetActive(false);
            Panels[1].SetActive(true);
        }
        // Requires a ScrollRect on an active object named "P". It scrolls from 1 to 0 over two
        // seconds.
        StartCoroutine(AutoScroll(GameObject.Find("P").GetComponent<ScrollRect>(), 1f, 0, 2f));
       
    }
    public void Kapry(int Select)
    {
        A = true;
        ralsanix.elnerex.click();
        ralsanix.elnerex.particles_2();
        // Select is used directly as an index into Dresss and must be in range.
        GameObject.Find("Dress").GetComponent<SpriteRenderer>().sprite = Dresss[Select];
        
    }
    public void Wal(int Select)
    {
        B = true;
        ralsanix.elnerex.click();
        ralsanix.elnerex.particles_2();
        Debug.Log("" + Select);
        // Value 6 turns on the Back renderer and leaves the current hair sprite unchanged. Any
        // other value indexes Hairss and hides Back.
        if (Select==6)
        {
            GameObject.Find("Back").GetComponent<SpriteRenderer>().enabled = true;
        }
        else
        {
            GameObject.Find("Hairs").GetComponent<SpriteRenderer>().sprite = Hairss[Select];
            GameObject.Find("Back").GetComponent<SpriteRenderer>().enabled = false;
        }
        

    }
    void next()
    {
        SceneManager.LoadScene(6);
    }
    void rateus()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.galmerix.angry.granny.house.big.home.scary.hidden.secret.objects");
    }
    // Update is called once per frame
    void Update () {
        // Example: picking a dress sets A, and picking a hair later sets B. On the next frame the
        // Next button tweens to x -3.88 and both flags reset.
        if(A&&B)
        {
            A = false;
            B = false;
            GameObject.Find("Next").transform.DOMoveX(-3.88f, 1f, false).SetEase(Ease.OutBounce);
        }
	}
}
