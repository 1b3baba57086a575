using UnityEngine;

/// <summary>
/// Put by NGUIExtraHyperText on the panel that holds it, marking that panel as a hyper text
/// panel; it has no settings of its own.
/// </summary>
public class NGUIExtraPanelControl : MonoBehaviour
{
}
