/*
 * Averages frame rate over updateInterval seconds and shows it on a label, optionally with memory
 * figures, coloured red below 10, yellow below 30 and green otherwise.
 */
using UnityEngine;

public class NGUIExtraFPSLabel : MonoBehaviour {
	public bool FPSOnly = false;
	public float updateInterval = 1.0F;
	
	private float accum = 0; 
	private int frames = 0;
	private float timeleft; 

	public UILabel labText;

	void Update()
	{
		if (labText != null)
		{
			timeleft -= Time.deltaTime; 
			// Adds each frame's rate scaled by timeScale; for example, deltaTime 0.02 at timeScale
			// 1 adds 50.
			accum += Time.timeScale/Time.deltaTime;
			++frames;

			if (timeleft <= 0.0) { 
				// Mean of the per-frame rates: 50 frames summing to 2500 give 50.
				float fps = accum/frames; 
				string format = string.Format("Fps:{0:F1}\n",fps);
				if (FPSOnly == false)
				{
					// Profiler sizes are bytes, so they are converted to whole megabytes with
					// integer division.
					format += string.Format("Sys Mem: {0}M\nGraph Mem: {1}M\nHeap: {2}M /{3}M\n",SystemInfo.systemMemorySize, SystemInfo.graphicsMemorySize, Profiler.GetMonoUsedSize()/1024/1024, Profiler.GetMonoHeapSize()/1024/1024);
				}
				labText.text =  format;
				
				if (fps < 10) labText.color = Color.red; 
				else 
				{
					if (fps < 30) 
						labText.color = Color.yellow;
					else 
						labText.color = Color.green;
				}
				
				timeleft = updateInterval;
				accum = 0.0F;
				frames = 0;
			} 
		}
	}
}
