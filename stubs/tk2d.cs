// Stand-in for 2D Toolkit (tk2dButton, tk2dCamera, tk2dRuntime.TileMap): a button that sends its
// message when touched, and the camera's zoom. Nothing is drawn.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
    public GameObject targetObject;
    public string messageName = "";
    /// <summary>
    /// Sent with the message when set.
    /// </summary>
    public object parameter;

    void OnMouseDown()
    {
        if (targetObject != null && messageName != "")
        {
            targetObject.SendMessage(messageName, parameter);
        }
    }
}

public class tk2dCamera : MonoBehaviour
{
    public float ZoomFactor = 1;
}

namespace tk2dRuntime.TileMap
{
    /// <summary>
    /// A script imports this namespace and calls nothing in it.
    /// </summary>
    public static class TileMap
    {
    }
}
