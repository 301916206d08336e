/*
 * Menu scene that starts the BGS music if idle at full volume, enables the Zoom animator from
 * DoneText, loads the next build index from Next, opens external pages from M and P, and quits on
 * Escape.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class MainMenu : MonoBehaviour
{

    void Start()
    {
        // Checking isPlaying first leaves an already running clip uninterrupted.
        if (!GameObject.Find("BGS").GetComponent<AudioSource>().isPlaying)
        {
            GameObject.Find("BGS").GetComponent<AudioSource>().Play();

        }
        GameObject.Find("BGS").GetComponent<AudioSource>().volume = 1;
    }

   public void DoneText()
    {
        GameObject.Find("Zoom").GetComponent<Animator>().enabled = true;
    }
    void Next()
    {
        Application.LoadLevel(Application.loadedLevel + 1);
    }
    void M()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");

    }
    void P()
    {
        Application.OpenURL("https://studio.example/privacy-policy");

    }
    void Update()
    {
        if (Input.GetKey(KeyCode.Escape))
        {
            Application.Quit();
        }
    }
}
