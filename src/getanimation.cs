using UnityEngine;

public class getanimation : MonoBehaviour {
	int stopCalls;
	// Use this for initialization
	void Start () {
	

	}

	/// <summary>
	/// On the second call, enables shine and colliders on objects named 1 to 12; Destroy is
	/// deferred, so the loop still runs.
	/// </summary>
	public void StopObjs (){
		stopCalls++;
		if (stopCalls == 2) {
						Destroy (gameObject);
						for (int a = 1; a<13; a++) {
								GameObject.Find ("" + a).GetComponent<_2dxFX_Shiny_Reflect> ().enabled = true;
								GameObject.Find ("" + a).GetComponent<BoxCollider> ().enabled = true;

						}
				}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
