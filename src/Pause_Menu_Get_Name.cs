/*
 * Routes clicks on pause-menu buttons: Unity calls OnMouseDown when this object's collider is
 * clicked, and the object's own name chooses which Pause_Menu_New action runs.
 */
using UnityEngine;

public class Pause_Menu_Get_Name : MonoBehaviour {
    [HideInInspector]
    public string name;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    /// <summary>
    /// Names must match exactly, and an unlisted name does nothing. A Pause_Menu_New must exist in
    /// the scene for a matching click to reach it.
    /// </summary>
    void OnMouseDown()
    {
        name = this.gameObject.name;

        if (name == "PauseBtn")
        {
            FindObjectOfType<Pause_Menu_New>().pause();
        }
        if (name == "close")
        {
            FindObjectOfType<Pause_Menu_New>().close();
        }
        if (name == "home")
        {
            FindObjectOfType<Pause_Menu_New>().home();
        }
        if (name == "restart")
        {
            FindObjectOfType<Pause_Menu_New>().restart();
        }
        if (name == "back")
        {
            FindObjectOfType<Pause_Menu_New>().back();
        }
        if (name == "rate")
        {
            FindObjectOfType<Pause_Menu_New>().rate();
        }
        if (name == "fb")
        {
            FindObjectOfType<Pause_Menu_New>().facebook();
        }
    }
}
