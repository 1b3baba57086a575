/*
 * Shows the average frame rate, refreshed every updateInterval seconds, in the attached GUIText,
 * coloured by speed. OnGUI shows the same value again beside the static tips string and the
 * display node count.
 */
using UnityEngine;

public class FPS : MonoBehaviour
{
    float accum = 0;
    int frames = 0;
    float timeleft;
    string format;
    public Rect postion = new Rect(5, 5, 100, 100);
    Rect nodeInfoPosition = new Rect(5, 25, 400, 100);
    public float updateInterval = 0.5f;
    public static string tips = string.Empty;

    void Start()
    {
        // Update writes to guiText, so without a GUIText the component turns itself off.
        if (!GetComponent<GUIText>())
        {
            enabled = false;
            return;
        }
        timeleft = updateInterval;
        guiText.fontSize = 15;
    }

    void Update()
    {
        timeleft -= Time.deltaTime;
        // Each frame adds its own rate, e.g. deltaTime 0.02 at timeScale 1 adds 50, and the sum is
        // averaged over the frame count when the interval ends.
        accum += Time.timeScale / Time.deltaTime;
        ++frames;

        // Interval ended - update GUI text and start new interval
        if (timeleft <= 0.0)
        {
            float fps = accum / frames;
            format = System.String.Format("FPS:{0:F0}", fps);
            guiText.text = format;
            if (fps < 10)
                guiText.material.color = Color.red;
            else if (fps < 30)
                guiText.material.color = Color.yellow;
            else
                guiText.material.color = Color.green;
            timeleft = updateInterval;
            accum = 0.0f;
            frames = 0;
        }
    }
    private void OnGUI()
    {
        GUI.Label(postion, format + "  " + tips);
        GUI.Label(nodeInfoPosition, "节点个数: " + CommonUI.Node.DisplayNode.GetDisplayNodeReferenceCount());
    }
}
