/*
 * Adds nothing to NGUIExtraSubWidget; it gives it a separate type and a component menu entry.
 */
using UnityEngine;

[AddComponentMenu("NGUIExtra/Widget")]
public class NGUIExtraWidget : NGUIExtraSubWidget
{
}
