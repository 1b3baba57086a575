/*
 * Counts frames per real-time second and shows the last count at the bottom-left of the screen; F1
 * toggles the label.
 */
using UnityEngine;

public class FpsCounter : MonoBehaviour 
{
    int frame;
    double frameStartTime;
    float fps;
    bool bShow;

    void Start () 
    {
	    frameStartTime = Time.realtimeSinceStartup;
        bShow = true;
    }

    void Update()
    {
        frame++;
        // Real time is used, so timeScale does not affect the count; 61 frames in the window shows
        // as 61.00.
        if (Time.realtimeSinceStartup - frameStartTime > 1.0)
        {
            fps = frame;
            frame = 0;
            frameStartTime = Time.realtimeSinceStartup;
        }
        if (Input.GetKeyDown(KeyCode.F1))
        {
            if (bShow)
			{
				bShow = false;
			}
            else
			{
				bShow = true;
			}
        }
    }
	
	void OnGUI()
	{
        if (bShow)
        {
            GUI.Label(new Rect(0, Screen.height - 20, 200, 20), "FPS : " + fps.ToString("f2"));
        }
	}
}
