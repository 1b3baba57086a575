/*
 * Copies the color field onto the same object's UIWidget every fixed update, so animating the
 * field recolours the widget.
 */
using UnityEngine;

public class NGUIExtraAnimColor : MonoBehaviour
{
    private UIWidget uiWidget;
    void Awake()
    {
        uiWidget = GetComponent<UIWidget>();
    }
    public Color color;
    void FixedUpdate()
    {
        if (uiWidget != null)
        {
            uiWidget.color = color;
        }
    }

}
