/*
 * Shows and hides a pause menu whose buttons slide out of, and back into, the "PauseBtn" object
 * with 0.5 s DOTween moves, then runs each button's action.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class Pause_Menu_New : MonoBehaviour
{
    /// <summary>
    /// Mirrors only the home button's slide direction in pause.
    /// </summary>
    public bool Right;
	public GameObject addddsss;

    void Start()
    {

    }

	/// <summary>
	/// Hides addddsss and disables the BoxColliders of every PauseBtn child so the folded buttons
	/// stop taking clicks. Five buttons then slide back to the PauseBtn position; "fb" is not
	/// moved.
	/// </summary>
	public void close()
	{
		
		addddsss.SetActive (false);
		for (int i = 0; i < GameObject.Find ("PauseBtn").transform.childCount; i++) {
			GameObject.Find ("PauseBtn").transform.GetChild (i).GetComponent<BoxCollider> ().enabled = false;
		}
		GameObject.Find("rate").transform.DOMove(GameObject.Find("PauseBtn").transform.position, .5f);
		GameObject.Find("back").transform.DOMove(GameObject.Find("PauseBtn").transform.position, .5f); 
		GameObject.Find("home").transform.DOMove(GameObject.Find("PauseBtn").transform.position, .5f);
		GameObject.Find("restart").transform.DOMove(GameObject.Find("PauseBtn").transform.position, .5f);
		GameObject.Find("close").transform.DOMove(GameObject.Find("PauseBtn").transform.position, .5f);

		PressSound ();
	}
    /// <summary>
    /// When Right is true, home slides to x = -0.86, otherwise to 0.86; the other four buttons go
    /// to the same local y either way. Colliders are then re-enabled so the buttons respond again.
    /// </summary>
    public void pause()
    {
        PressSound();
        if (Right)
        {
            GameObject.Find("rate").transform.DOLocalMoveY(-2.31f, .5f);
            GameObject.Find("back").transform.DOLocalMoveY(-1.53f, .5f);
            GameObject.Find("home").transform.DOLocalMoveX(-.86f, .5f);
            GameObject.Find("restart").transform.DOLocalMoveY(-.78f, .5f);
            GameObject.Find("close").transform.DOLocalMoveY(-3.07f, .5f);
        }
        else
        {
            GameObject.Find("rate").transform.DOLocalMoveY(-2.31f, .5f);
            GameObject.Find("back").transform.DOLocalMoveY(-1.53f, .5f);
            GameObject.Find("home").transform.DOLocalMoveX(.86f, .5f);
            GameObject.Find("restart").transform.DOLocalMoveY(-.78f, .5f);
            GameObject.Find("close").transform.DOLocalMoveY(-3.07f, .5f);
        }
		for (int i = 0; i < GameObject.Find ("PauseBtn").transform.childCount; i++) {
			GameObject.Find ("PauseBtn").transform.GetChild (i).GetComponent<BoxCollider> ().enabled = true;
		}

		addddsss.SetActive (true);
	}

	/// <summary>
	/// Each of these actions waits 0.5 s, the tween length used by pause and close, before acting.
	/// Home loads build index 0, back loads index 1, and restart reloads the current scene.
	/// </summary>
	public void home(){
		PressSound ();
		StartCoroutine (w_home());
	}
	public void restart(){
		PressSound ();
		StartCoroutine (w_restart());
	}
	public void back(){
		PressSound ();
		StartCoroutine (w_back());
	}
	public void rate(){
		PressSound ();
		StartCoroutine (w_rate());
	}
    public void PressSound()
    {
        ralsanix.elnerex.click();
    }
	IEnumerator w_rate(){
		yield return new WaitForSeconds (.5f);
		Application.OpenURL("https://play.google.com/store/apps/details?id=APP_PACKAGE_ID");
	}
	IEnumerator w_back(){
		yield return new WaitForSeconds (.5f);
		 Application.LoadLevel(1);
	}
	IEnumerator w_restart(){
		yield return new WaitForSeconds (.5f);
		Application.LoadLevel(Application.loadedLevel);
	}
	IEnumerator w_home(){
		yield return new WaitForSeconds (.5f);
		Application.LoadLevel(0);
        
	}
    /// <summary>
    /// Reads the link that Links_Fun.account_links filled in and prints it. Unlike the other
    /// actions, this one plays no PressSound and has no delay.
    /// </summary>
    public void facebook()
    {
        print(FindObjectOfType<Links_Fun>().facebook);
        Application.OpenURL(FindObjectOfType<Links_Fun>().facebook);
    }

}
