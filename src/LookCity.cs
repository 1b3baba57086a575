using System;
using UnityEngine;

/// <summary>
/// The main city's camera rig (the scene object "LookTarget"): the camera keeps the angle and
/// projection it had when the city first showed (other screens change them) and follows this
/// target at offset, and dragging pans the target sideways within minX..maxX. With
/// UseMFTouch the drag comes from the UI's touches (RegionUIForm), otherwise from the mouse.
/// onMove is told after every move.
/// </summary>
public class LookCity : MonoBehaviour
{
    public Vector3 offset = new Vector3(0, 20, -30);
    public float minX = -20;
    public float maxX = 20;
    /// <summary>World units the target moves per screen pixel dragged.</summary>
    public float dragSpeed = 0.05f;

    public bool UseMFTouch = false;

    public event Action<LookCity> onMove;

    private Vector3 startPosition;
    private bool started;
    private bool dragging;
    private float lastX;
    private bool cameraKept;
    private Quaternion cameraRotation;
    private bool cameraOrthographic;

    void Awake()
    {
        startPosition = transform.position;
        started = true;
    }

    void Update()
    {
        if (UseMFTouch)
            return;
        if (Input.GetMouseButtonDown(0))
            OnDragBegin(Input.mousePosition.x, Input.mousePosition.y);
        else if (Input.GetMouseButtonUp(0))
            OnDragEnd();
        else if (dragging)
            OnDragMove(Input.mousePosition.x, Input.mousePosition.y);
    }

    public void reset()
    {
        if (started)
            transform.position = startPosition;
        dragging = false;
    }

    public void OnDragBegin(float x, float y)
    {
        if (!enabled)
            return;
        dragging = true;
        lastX = x;
    }

    /// <summary>
    /// Dragging right moves the view left, as when pulling a map.
    /// </summary>
    public void OnDragMove(float x, float y)
    {
        if (!enabled || !dragging)
            return;
        float delta = x - lastX;
        lastX = x;
        SetTargetX(transform.position.x - delta * dragSpeed);
    }

    public void OnDragEnd()
    {
        dragging = false;
    }

    public void MoveTo(Transform target)
    {
        SetTargetX(target.position.x);
    }

    void SetTargetX(float x)
    {
        Vector3 p = transform.position;
        p.x = Mathf.Clamp(x, minX, maxX);
        transform.position = p;
        UpdateCamera();
    }

    public void UpdateCamera()
    {
        Camera cam = Camera.main;
        if (cam != null)
        {
            if (!cameraKept)
            {
                cameraRotation = cam.transform.rotation;
                cameraOrthographic = cam.orthographic;
                cameraKept = true;
            }
            cam.transform.rotation = cameraRotation;
            cam.orthographic = cameraOrthographic;
            cam.transform.position = transform.position + offset;
        }
        if (onMove != null)
            onMove(this);
    }
}
