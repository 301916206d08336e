/*
 * Lets a collider-bearing object be dragged with the pointer. The grab offset is kept so the
 * object does not jump to the cursor, and the object returns to where the press began on release.
 * Optional events fire on press, move and release. When the object is named WebCleaner or Broom,
 * it enables the collider on child 0 of the matching Cleaning tool while held. For the broom it
 * also plays and stops the particle system on child 1.
 */
using UnityEngine;

/// <summary>
/// OnMouseDown, OnMouseDrag and OnMouseUp only fire for objects with a collider, so one is added
/// automatically.
/// </summary>
[RequireComponent(typeof(BoxCollider))]

public class Drag : MonoBehaviour
{

    public event System.Action ActionDownEvent;

    public event System.Action ActionMoveEvent;

    public event System.Action ActionUpEvent;

    /// <summary>
    /// Never assigned, so the depth passed to ScreenToWorldPoint stays 0.
    /// </summary>
    Vector3 screenPoint;

    Vector3 offset;
    Vector3 startPosition;

    void OnMouseDown()

    {

        // Example: an object at x 2 pressed at world x 1.5 stores an offset of 0.5. Dragging adds
        // that offset back, so the object keeps its position relative to the pointer.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

        Cursor.visible = true;

        if (this.ActionDownEvent != null)
        {

            ActionDownEvent();

        }
        startPosition = gameObject.transform.position;
        if (transform.name=="WebCleaner")
        {
            FindObjectOfType<Cleaning>().Tools[0].transform.GetChild(0).gameObject.GetComponent<BoxCollider>().enabled = true;
        }
        if (transform.name == "Broom")
        {
            FindObjectOfType<Cleaning>().Tools[2].transform.GetChild(0).gameObject.GetComponent<BoxCollider>().enabled = true;
            FindObjectOfType<Cleaning>().Tools[2].transform.GetChild(1).gameObject.GetComponent<ParticleSystem>().Play();
        }

    }

    void OnMouseDrag()

    {

        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);

        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;

        transform.position = curPosition;

        if (this.ActionMoveEvent != null)
        {

            ActionMoveEvent();

        }

    }

    void OnMouseUp()

    {

        Cursor.visible = true;

        if (this.ActionUpEvent != null)
        {

            ActionUpEvent();

        }
        if (transform.name == "WebCleaner")
        {
            FindObjectOfType<Cleaning>().Tools[0].transform.GetChild(0).gameObject.GetComponent<BoxCollider>().enabled = false;
        }
        if (transform.name == "Broom")
        {
            FindObjectOfType<Cleaning>().Tools[2].transform.GetChild(0).gameObject.GetComponent<BoxCollider>().enabled = false;
            FindObjectOfType<Cleaning>().Tools[2].transform.GetChild(1).gameObject.GetComponent<ParticleSystem>().Stop();
        }
        // Runs after the events and collider changes, so handlers see the released position before
        // the snap back.
        gameObject.transform.position = startPosition;

    }

}
