/*
 * Handles trigger hits on this object during a staged cleaning scene. Each tagged object that
 * enters is counted, animated away with DOTween and destroyed. When a stage's count is reached,
 * the used tool is removed and the next tool icon slides on screen. Tag1 items fill a dustbin over
 * twelve hits, Tag2, Tag3 and Tag5 share one counter, and Tag4 clears a dust sprite. The last
 * stage saves a PlayerPrefs flag and reloads the current level.
 */
using UnityEngine;
using System.Collections;
using GoogleMobileAds.Api;
using DG.Tweening;
using tk2dRuntime.TileMap;
using UnityEngine.UI;

public class DustbinColl : MonoBehaviour {
	/// <summary>
	/// Counts Tag1 items binned. It is never reset, so the Tag1 finish runs once, on the twelfth
	/// item.
	/// </summary>
	int binnedJunk;
	/// <summary>
	/// Shared by the Tag2, Tag3 and Tag5 stages. It is reset to zero at the Tag2 target of 8 and
	/// the Tag3 target of 9, so each later stage counts from zero.
	/// </summary>
	int cleanedMarks;
	void Start ()
	{
		
	}

	/// <summary>
	/// Unity runs an OnTriggerEnter that returns IEnumerator as a coroutine. The waits pause only
	/// this call, and a new trigger can start while an earlier one is still waiting.
	/// </summary>
	IEnumerator  OnTriggerEnter (Collider col)
	{
		if (col.tag == "Tag1")
		{

			binnedJunk++;
			// Removing Drag keeps the player from pulling the item back while it moves into the
			// bin.
			Destroy (col.GetComponent<Drag>());
			Destroy (col.GetComponent<_2dxFX_Shiny_Reflect>());
            ralsanix.elnerex.click();
            ralsanix.elnerex.hit(GameObject.Find("DustBin"));
            col.transform.DOMove (new Vector2 (-4.23f, -1.31f), 0.5f);
			GameObject.Find("Cap").transform.DORotate (new Vector3(0, 0, 78), 0.3f).SetEase(Ease.InOutBack);
			// Waits for the 0.3 s cap-opening tween before the item falls under physics.
			yield return new WaitForSeconds (0.3f);
			col.GetComponent<Rigidbody> ().isKinematic = false;

			col.GetComponent<BoxCollider> ().enabled = false;
			col.GetComponent <SpriteRenderer>().sortingOrder=13;
			col.transform.DOScale (new Vector2 (0, 0), 0.3f).SetEase(Ease.InOutBack).SetDelay(0.3f);
			// One second covers the 0.3 s delay plus the 0.3 s shrink before the object is
			// removed.
			Destroy (col.gameObject, 1);
			GameObject.Find("Cap").transform.DORotate (new Vector3(0, 0, 0), 0.3f).SetEase(Ease.InOutBounce).SetDelay(0.5f);

			if (binnedJunk == 12) {
                ralsanix.elnerex.amazing();
                ralsanix.elnerex.particles_2();
                print("AAAAAAAAAA");
				GameObject.Find("DustBin").transform.DOMoveY(-8, 0.5f).SetEase(Ease.InOutBack).SetDelay(0.5f);
				GameObject.Find("WebIcon").transform.DOMoveY(-2.81f, 0.5f).SetEase(Ease.InOutBack).SetDelay(0.5f);
				GameObject.Find("HandIcon").transform.DOMoveY(-2.81f, 0.5f).SetEase(Ease.InOutBack).SetDelay(0.8f);
				yield return new WaitForSeconds(0.3f);
				GameObject.Find ("WebIcon").GetComponent<Animator> ().enabled = true;
								


			}
		}

		if (col.tag == "Tag2") {
						print ("Collision");
						cleanedMarks++;
            ralsanix.elnerex.click();
            ralsanix.elnerex.hit(gameObject);
            Destroy (col.gameObject);


						if (cleanedMarks == 8) {
								cleanedMarks = 0;
                ralsanix.elnerex.splendid();
                ralsanix.elnerex.particles_2();
                Destroy (FindObjectOfType<Cleaning> ().Tools [0]);
								Destroy (GameObject.Find ("Web"));
								GameObject.Find ("HandIcon").GetComponent<Animator> ().enabled = true;
								GameObject.Find ("HandIcon").GetComponent<tk2dButton> ().enabled = true;
								
								yield return new WaitForSeconds(1f);
						
								}
				}

		if (col.tag == "Tag3")
		{
			print ("Collision1");
			cleanedMarks++;
            ralsanix.elnerex.click();
            ralsanix.elnerex.hit(gameObject);
            Destroy (col.gameObject);
			if (cleanedMarks == 9) {
				cleanedMarks = 0;
                ralsanix.elnerex.splendid();
                ralsanix.elnerex.particles_2();
                Destroy (FindObjectOfType<Cleaning> ().Tools [1]);
				Destroy (GameObject.Find ("Handlayer"));
				GameObject.Find("WebIcon").transform.DOMoveY(-9, 0.5f).SetEase(Ease.InOutBack);
				GameObject.Find("HandIcon").transform.DOMoveY(-8, 0.5f).SetEase(Ease.InOutBack);
				GameObject.Find("BroomIcon").transform.DOMoveY(-2.81f, 0.5f).SetEase(Ease.InOutBack).SetDelay(0.4f);
				yield return new WaitForSeconds(1f);


			}
		}

		if (col.tag == "Tag4") {

			print("Collision2");
			// While the dust is visible, a hit sets its alpha below zero, so the next Tag4 hit
			// takes the else branch and ends the stage.
			if(GameObject.Find ("Dust").GetComponent <SpriteRenderer>().color.a>0){
				GameObject.Find ("Dust").GetComponent <SpriteRenderer>().color = new Color (1, 1, 1, -0.0001f);
			}
			else{
                ralsanix.elnerex.splendid();
                ralsanix.elnerex.particles_2();
                Destroy (FindObjectOfType<Cleaning> ().Tools [2].GetComponent<Drag>());
				FindObjectOfType<Cleaning>().Tools[2].transform.DOMoveX (-8, 0.5f).SetDelay(0.5f);
				GameObject.Find("WaterIcon").transform.DOMoveY(-2.81f, 0.5f).SetEase(Ease.InOutBack).SetDelay(0.4f);
			}
		}
		
		if (col.tag == "Tag5")
		{
			cleanedMarks++;
            ralsanix.elnerex.click();
            ralsanix.elnerex.hit(gameObject);
            print("Collision1");
			Destroy (col.gameObject);
			if (cleanedMarks == 2) {
                ralsanix.elnerex.good_job();
                ralsanix.elnerex.particles_3();
                Destroy (FindObjectOfType<Cleaning> ().Tools [3].GetComponent<Drag>());
				FindObjectOfType<Cleaning>().Tools[3].transform.DOMoveX (-8, 0.5f).SetDelay(0.5f);
				Destroy (GameObject.Find ("Water"));
				yield return new WaitForSeconds(1f);
				GameObject.Find("WaterIcon").transform.DOMoveY(-9, 0.5f).SetEase(Ease.InOutBack);
				GameObject.Find("BroomIcon").transform.DOMoveY(-9, 0.5f).SetEase(Ease.InOutBack);
				yield return new WaitForSeconds(0.5f);
				// The flag is saved before the reload so the reloaded scene can read it.
				PlayerPrefs.SetInt("CleaningSet", 1);
				Application.LoadLevel(Application.loadedLevel);
			}
		}
		

	}
	// Update is called once per frame
	void Update () {
	
	}
}
