using UnityEngine;

/// <summary>
/// Shows the rating prompt when the saved string "CanshowCustomPopup" is exactly "YES".
/// </summary>
public class CheckRating : MonoBehaviour {
    public GameObject incentiveRating;
	// Use this for initialization
	void Start () {
        Debug.Log("Value : " + PlayerPrefs.GetString("CanshowCustomPopup"));
        if (PlayerPrefs.GetString("CanshowCustomPopup") == "YES")
        {
                incentiveRating.SetActive(true);
        }
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
