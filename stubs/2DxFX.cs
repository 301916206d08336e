// Stand-in for 2DxFX's shiny reflection shader effect: a component that is on or off. Nothing is drawn.
using UnityEngine;

public class _2dxFX_Shiny_Reflect : Behaviour
{
}
