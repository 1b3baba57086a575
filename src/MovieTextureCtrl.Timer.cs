using HighlightingSystem;
using SLua;
using UnityEngine;

public class MovieTextureCtrl : MonoBehaviour
{
    public int LoopCount { get; set; }

    private static Camera mCamera;


    public void Destroy()
    {
        Destroy(gameObject);
    }

    /// <summary>
    /// Each call builds a new GameObject with a black-cleared orthographic camera and this
    /// component.
    /// </summary>
    public static Camera Get()
    {
        var obj = new GameObject();
        var camera = obj.AddComponent<Camera>();
        camera.clearFlags = CameraClearFlags.Color;
        camera.backgroundColor = Color.black;
        // A mask of 1 means the camera renders only layer 0.
        camera.cullingMask = 1;
        camera.orthographic = true;
        obj.AddComponent<MovieTextureCtrl>();
        mCamera = camera;
        return camera;
    }

    public static void SetViewport(Rect r)
    {
        // This applies the rectangle to the camera the latest Get built, building one first only
        // when there is none.
        if (mCamera == null)
        {
            Get();
        }
        mCamera.rect = r;
    }

    /// <summary>
    /// A timer keyed by the session name is started for the duration; when it fires, Stop
    /// runs.
    /// </summary>
    public static void Play(string url, bool isLoopBool, float Duartion = 0)
    {
        CommonTimerMgr.GetInstance().RemoveCommonTimer("CommonVideoSession");
        CommonTimerMgr.GetInstance()
                      .PopCommonTimer("CommonVideoSession", (value) => {
                                                             Stop(); },
                                      Duartion);
    }

    /// <summary>
    /// 停止视频播放
    /// </summary>
    public static void Stop()
    {
        CommonTimerMgr.GetInstance().RemoveCommonTimer("CommonVideoSession");
        // Raises the same event name that SetFinishCallback registers against, so stopping
        // triggers the end callback.
        UILuaView.ClickUrlEvent("movieTextureStop");
    }

    /// <summary>
    /// 视频播放结束的回调
    /// </summary>
    public static void SetFinishCallback(LuaFunction callback)
    {
        // A null callback is ignored and leaves any earlier registration in place.
        if (callback != null)
        {
            UILuaView.ClickUrlCallBack("movieTextureStop", callback);
        }
    }
}
