/*
 * Moves the UISlider on this object by the mouse wheel delta, which NGUI delivers through
 * OnScroll, but only while the object is active.
 */
using UnityEngine;

public class NGUIExtraSliderScrollControl : MonoBehaviour {
	UISlider slider;
	float scrollWheelFactor = 1;

	void Start ()
	{
		// 获取当前对象上的一个UISlider控件
   slider = gameObject.GetComponent<UISlider>();
	}

	void OnScroll (float delta)
	{
		// 如果当前活动状态是true
		if (gameObject.activeInHierarchy)
		{
			// 设置滚动的值
   slider.value -= delta * scrollWheelFactor;
		}
    }
}
