using UnityEngine;

/// <summary>
/// The loading screen shown while the bundled assets are exported and the update runs (the scene
/// object "ui_loading"): a status line, a progress bar with the downloaded size, and a tip. Its
/// widgets are the children named after its fields; a child the scene lacks is made here.
/// needCopyAssets is set while AssetsExporter copies the bundled assets out.
/// </summary>
public class ResUpdateUI : MonoBehaviour
{
    public UILabel labStatus;
    public UILabel labTips;
    public UILabel labDownload;
    public UISlider sliProgress;

    public bool needCopyAssets = false;

    void Awake()
    {
        if (labStatus == null) labStatus = Child<UILabel>("labStatus");
        if (labTips == null) labTips = Child<UILabel>("labTips");
        if (labDownload == null) labDownload = Child<UILabel>("labDownload");
        if (sliProgress == null) sliProgress = Child<UISlider>("sliProgress");
    }

    T Child<T>(string childName) where T : Component
    {
        Transform child = transform.Find(childName);
        if (child == null)
        {
            child = new GameObject(childName).transform;
            child.parent = transform;
        }
        T widget = child.GetComponent<T>();
        return widget != null ? widget : child.gameObject.AddComponent<T>();
    }

    public void SetStatus(string status)
    {
        labStatus.text = status;
    }

    public void SetTips(string tips)
    {
        labTips.text = tips;
    }

    public void SetDownloadProgress(string progress)
    {
        labDownload.text = progress;
    }

    public void SetProgress(float progress)
    {
        sliProgress.value = Mathf.Clamp01(progress);
    }

    public void SetProgressVisible(bool visible)
    {
        sliProgress.gameObject.SetActive(visible);
        labDownload.gameObject.SetActive(visible);
    }
}
