using System;
using UnityEngine;

/// <summary>
/// A building of the main city that opens a module (menuName, its config from the gongneng
/// table). Touches on it come from RegionUIForm: it grows a little while pressed, and a click
/// tells onClick. Its name label, the child "Name", shows only while the module is open to the
/// player, and turns to face the camera when the camera moves.
/// </summary>
public class BuildingMenu : MonoBehaviour
{
    public string menuName;
    public ModuleConfig config;

    public event Action<BuildingMenu> onClick;

    private Vector3 normalScale;
    private bool pressed;
    private LookCity city;

    void Awake()
    {
        normalScale = transform.localScale;
    }

    Transform NameLabel
    {
        get { return transform.Find("Name"); }
    }

    public void refreshModuleConfig()
    {
        Transform label = NameLabel;
        if (label != null)
            label.gameObject.SetActive(config != null && !config.notShowName());
    }

    public void OnCameraMove(LookCity city)
    {
        this.city = city;
        Transform label = NameLabel;
        Camera cam = Camera.main;
        if (label != null && cam != null)
            label.rotation = cam.transform.rotation;
    }

    // The camera rig outlives the city: a building leaves its move events when it goes.
    void OnDestroy()
    {
        if (city != null)
            city.onMove -= OnCameraMove;
    }

    public void OnTouchBegin()
    {
        pressed = true;
        transform.localScale = normalScale * 1.05f;
    }

    public void OnTouchEnd()
    {
        if (!pressed)
            return;
        pressed = false;
        transform.localScale = normalScale;
    }

    public void OnTouchClick()
    {
        if (onClick != null)
            onClick(this);
    }
}
