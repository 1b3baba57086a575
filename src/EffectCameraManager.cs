/*
 * Hands out up to 32 effect cameras from a singleton that is found or created on first use, and
 * tracks used IDs as bits of MapCamera. NewCamera claims the lowest free bit and names the camera
 * CAMERA_PREFIX plus that ID. It copies settings from referceneCamera or Util.UIEffectCamera and
 * places the camera by its ID. ReleaseCamera reads the ID back from the name, clears the bit and
 * destroys the object, so a renamed camera cannot be released.
 */
using UnityEngine;
using MFUI;

/// <summary>
/// 这个类并没有什么用，只是提供了两个点，第一个动态创建UI相机，动态销毁。
/// 涉及到cullmask 如果再放3d模型，那么应该创建两个AR摄像机设置一个倾斜。
/// </summary>
public class EffectCameraManager : MonoBehaviour
{
    public static EffectCameraManager Instance
    {
        get
        {
            if (instance == null)
            {
                GameObject go = GameObject.Find("EffectCameraManager");
                if (go == null)
                {
                    go = new GameObject("EffectCameraManager");
                    DontDestroyOnLoad(go);
                    instance = go.AddComponent<EffectCameraManager>();
                }
                else instance = go.GetComponent<EffectCameraManager>();

            }
            return instance;
        }
    }
    public const string CAMERA_PREFIX = "MFUIEffectCamera";
    public const int MFUI_EFFECT_LAYER = 12;
    public const int EFFECT_CAMERAID_MAX = 32;
    private int MapCamera = 0;
    public Camera referceneCamera;


    private static EffectCameraManager instance;

    private int reqUnusedCameraId()
    {
        // Returns the lowest clear bit and sets it, e.g. MapCamera 0b0111 gives 3; a return of 32
        // means all IDs are taken.
        for (int cameraId = 0; cameraId < EFFECT_CAMERAID_MAX; cameraId++)
        {
            if ((MapCamera & (1 << cameraId)) == 0)
            {
                MapCamera |= (1 << (cameraId & 31));
                return cameraId;
            }
        }
        return EFFECT_CAMERAID_MAX;
    }


    public Camera NewCamera()
    {
        int CameraId = reqUnusedCameraId();
        if (CameraId == EFFECT_CAMERAID_MAX)
        {
            Debug.LogError("Could not alloc camera more than " + EFFECT_CAMERAID_MAX);
            return null;
        }

        GameObject go = new GameObject(CAMERA_PREFIX + CameraId);
        go.transform.parent = this.transform;
        Camera cam = go.AddComponent<Camera>();
        if (referceneCamera == null)
        {
            cam.CopyFrom(Util.UIEffectCamera);
        }
        else
        {
            cam.CopyFrom(referceneCamera);
        }

        // 4096 is 1 << 12, so the camera sees only MFUI_EFFECT_LAYER.
        cam.cullingMask = 4096;
        cam.gameObject.layer = MFUI_EFFECT_LAYER;
        float ratio = (MFUI.UIStage.SCREEN_HEIGHT * UIStage.Instance.StageScale) / (float)Screen.height;
        cam.orthographicSize /= ratio;
        // Each camera sits 3 x orthographicSize x ID along its own up axis. Its view is 2 x
        // orthographicSize tall, so neighbouring cameras do not overlap.
        go.transform.Translate(Vector3.up * cam.orthographicSize * CameraId * 3);
        return cam;
    }

    public void ReleaseCamera(Camera effectCamera)
    {
        int cameraId = int.Parse(effectCamera.name.Remove(0, CAMERA_PREFIX.Length));
        // XOR clears the bit only while it is set, so each camera must be released exactly once.
        MapCamera = MapCamera ^ (1 << cameraId);
        effectCamera.enabled = false;
        Object.Destroy(effectCamera.gameObject);
    }

    void Start()
    {
    }

    void Update()
    {
    }
}
