using UnityEngine;

/// <summary>
/// A script that lives for the whole game, for code that is not a MonoBehaviour itself to run
/// coroutines on (UnitySingleton.Instance.StartCoroutine). needDeffer tells the scripts whether the
/// current frame is running late, so that work that can wait is put off to a later frame.
/// </summary>
public class UnitySingleton : MonoBehaviour
{
    private static UnitySingleton instance;

    private int stepFrame = -1;
    private int stepsThisFrame;

    public static UnitySingleton Instance
    {
        get
        {
            if (instance == null)
            {
                GameObject go = new GameObject("UnitySingleton");
                DontDestroyOnLoad(go);
                instance = go.AddComponent<UnitySingleton>();
            }
            return instance;
        }
    }

    public void FixedUpdate()
    {
        if (stepFrame != Time.frameCount)
        {
            stepFrame = Time.frameCount;
            stepsThisFrame = 0;
        }
        stepsThisFrame++;
    }

    /// <summary>
    /// True when the engine had to run more than one fixed step in this frame to catch up.
    /// </summary>
    public bool needDeffer()
    {
        return stepFrame == Time.frameCount && stepsThisFrame > 1;
    }

    public void OnDestroy()
    {
        if (instance == this)
            instance = null;
    }
}
