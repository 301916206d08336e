using UnityEngine;

public class dont : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Keeps this object alive across scene loads, including the reload after cleaning.
		DontDestroyOnLoad (this.gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
