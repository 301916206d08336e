using UnityEngine;

public class Utility
{
    /// <summary>
    /// The screen position of the touch, which MoreGamesForMenu.Drag puts the promo icon under.
    /// </summary>
    public static Vector3 touchPosition()
    {
        return Input.mousePosition;
    }
}
