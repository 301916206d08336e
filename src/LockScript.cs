/*
 * Starts the lock scene: with the "KeyFull" pref at 1 it shows five key objects, zooms and pans
 * the tk2d camera, then loads scene 6; otherwise the Black overlay appears after a second, and
 * OkBtn later hides it and enables the lock sprite and collider.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class LockScript : MonoBehaviour
{
    public GameObject Black;
    public GameObject[] Keyss;
    IEnumerator Start()
    {
        GameObject.Find("BGS").GetComponent<AudioSource>().Play();
        if (PlayerPrefs.GetInt("KeyFull")==1)
        {
            for (int i = 0; i < 5; i++)
            {
                Keyss[i].SetActive(true);
            }
            // 100 steps of 0.01 raise ZoomFactor by 1.0; each short wait lasts at least a frame,
            // so the zoom's length depends on frame rate.
            for (int i = 0; i < 100; i++)
            {
                yield return new WaitForSeconds(0.005f);
                GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().ZoomFactor += 0.01f;
                GameObject.Find("tk2dCamera").transform.DOMoveX(2.6f, 1, false);

            }

            yield return new WaitForSeconds(3f);
            Application.LoadLevel(6);
        }
        else
        {
            yield return new WaitForSeconds(1);
            Black.SetActive(true);
        }
        GameObject.Find("BGS").GetComponent<AudioSource>().volume = 0.3f;
    }

   public void OkEnable()
    {
        GameObject.Find("Ok").transform.DOScale(new Vector2(1, 1), 0f);

    }
    IEnumerator OkBtn()
    {
        yield return new WaitForSeconds(0.5f);
        Black.SetActive(false);
        GameObject.Find("LockPress").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("LockCollide").GetComponent<BoxCollider>().enabled = true;
    }
    
    void Update()
    {
        
    }
}
