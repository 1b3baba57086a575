using UnityEngine;

/// <summary>
/// Put by NGUIExtraHyperText2 on the panel that holds it (kept in its parentPanelControl), marking
/// that panel as a hyper text panel; it has no settings of its own.
/// </summary>
public class NGUIExtraPanelControl2 : MonoBehaviour
{
}
