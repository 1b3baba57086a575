/*
 * Copies the inspector fog values into Unity's global RenderSettings once, in Start, so later
 * edits to the fields are not applied. The start and end distances matter only in Linear mode.
 */
using UnityEngine;
// for playing around / testing Unity's fog.
public class FogSetting : MonoBehaviour
{
	public bool fog = false;
	public float linerFogStart = 0f;
	
	public Color fogColor = Color.black;
	public FogMode fogMode = FogMode.Linear;
	public float fogDensity = 0.01f;
	
	public float linerFogEnd = 100f;

	void Start ()
	{
		RenderSettings.fog = fog;
		RenderSettings.fogColor = fogColor;
		RenderSettings.fogMode = fogMode;
		RenderSettings.fogDensity = fogDensity;
		RenderSettings.fogStartDistance = linerFogStart;
		RenderSettings.fogEndDistance = linerFogEnd;
	}
}
