using UnityEngine;

public class IncentiveRate : MonoBehaviour {


	// Use this for initialization
	void Awake () {
	}

    // Use this for initialization
    void Start () {
       
	}
	
	// Update is called once per frame
	void Update () {

    }

    public void Clicked()
    {

        Application.OpenURL("https://itunes.apple.com/app/idYOUR_APP_ID");
        PlayerPrefs.SetInt("AlreadyRated", 1);
        PlayerPrefs.Save();
        // Each click adds 1000 coins, with 0 used when none are stored yet. Hiding the button
        // below limits this to one reward per activation.
        PlayerPrefs.SetInt("coincollected", PlayerPrefs.GetInt("coincollected") + 1000);
        PlayerPrefs.Save();
        gameObject.SetActive(false);

    }
}
