/*
 * Counts a label's number toward a target at a steady rate, one step per fixed update, and pops a
 * "+delta" label with a resized background when the target changes. setValue jumps at once,
 * setAnimTargetValue starts counting, setDelayAnimTargetValue waits a given time first, and
 * setAnimSourceValue moves the start point. animSource is the value shown and animTarget is where
 * it stops.
 */
using UnityEngine;

// 继承NGUIExtraComponent
// 代表继承MonoBehavior实现, 拥有游戏对象生命周期组件

[AddComponentMenu("NGUIExtra/AnimNumLabel")]
public class NGUIExtraAnimNumLabel : NGUIExtraComponent 
{

	public UILabel label;
	public string formatString = "{0:0}";
	// 代表只有更改label.text时才会显示动画, 不修改label.text时不显示动画.(默认true).
	public bool isFixedUpdateLabel = true;

	public UILabel animLabel;
	public UISprite sprGoldAnimBackground;

#region Variables
	// 动画起点数值
	private float animSource;
	// 动画目标数值
	private float animTarget;
	// 动画播放当完成后, 再次调用播放动画时, 当时间超过(上次时间 + 2s), 重新计算起点数值.
	private float animSourceBackup;

	/// <summary>
	/// Units per second: |target - source| / animTime, never below 10. From 0 to 100 over 5 s gives
	/// 20 per second; from 0 to 30 gives 6, which is raised to 10, so the count takes 3 s.
	/// </summary>
	private float animSpeed;
	private bool isDelayStart = false;
	private float delayStartAnimTime = -1f;
	private float lastSetAnimTargetTime;
#endregion

	// 获取动画起点数值
	public float getAnimSource()
	{
		return animSource;
	}

	// 获取动画终点数值
	public float getAnimTarget()
	{
		return animTarget;
	}

	// 设置数值, 无动画
	public void setValue(float value)
	{
		animSource = value;
		animSourceBackup = animSource;
		animTarget = value;
		
		if (label != null)
		{
			label.text = string.Format(formatString, value);
		}
	}

	public float getTargetValue()
	{
		return animTarget;
	}

	public void setAnimSourceValue(float value, float animTime = 5f)
	{
		animSource = value;
		animSourceBackup = animSource;

		float delta = animTarget - animSource;
		animSpeed = Mathf.Abs(delta) / animTime;
		if (animSpeed < 10.0f) animSpeed = 10.0f;
		lastSetAnimTargetTime = Time.realtimeSinceStartup;
	}

	// 设置动画终点数值
	// animTime			动画时间(默认5s)
	public void setAnimTargetValue(float value, float animTime = 5f)
	{

		float curTarget = animTarget;
		animTarget = value;

		// 更新动画速率
		float delta = animTarget - animSource;
		animSpeed = Mathf.Abs(delta) / animTime;
		if (animSpeed < 10.0f) animSpeed = 10.0f;

		// 计算起点数值 
		// 动画时间超过2s, 从当前数值开始;
		if ( Time.realtimeSinceStartup > (lastSetAnimTargetTime + 2f))
			animSourceBackup = curTarget;
		lastSetAnimTargetTime = Time.realtimeSinceStartup;

		float delta2 = value - animSourceBackup;
		
		// 播放弹出动画
		if (animLabel != null 
		    && animLabel && Mathf.Abs(delta) > 0.0001f)
		{
			// The "+" sign follows target minus the currently shown value, while the number is the
			// change since animSourceBackup.
			animLabel.text = (delta >= 0f ? "+" : string.Empty) + string.Format(formatString, delta2);
			UITweener[] tweeners = null;
			tweeners = animLabel.GetComponents<UITweener>();
			for (int i = 0; i < tweeners.Length; ++i)
			{
				tweeners[i].ResetToBeginning();
				tweeners[i].Play(true);
			}

			showBackgroundOnAnimLabelTrigger();
		}
	}

	/// <summary>
	/// Unlike setAnimTargetValue, the popup shows target minus the currently shown value, and
	/// neither the 2-second timer nor animSourceBackup is touched.
	/// </summary>
	public void setDelayAnimTargetValue(float value, float inDelayStartAnimTime, float animTime = 5f)
	{	
		/*延迟开始动画时, 延迟动画启动时间*/
		isDelayStart = true;
		delayStartAnimTime = inDelayStartAnimTime;

		animTarget = value;

		// 更新动画速率
		float delta = animTarget - animSource;
		animSpeed = Mathf.Abs(delta) / animTime;
		if (animSpeed < 10.0f) animSpeed = 10.0f;

		// 播放弹出动画
		if (animLabel != null 
		    && animLabel && Mathf.Abs(delta) > 0.0001f)
		{
			animLabel.text = (delta >= 0f ? "+" : string.Empty) + string.Format(formatString, delta);
			UITweener[] tweeners = null;
			tweeners = animLabel.GetComponents<UITweener>();
			for (int i = 0; i < tweeners.Length; ++i)
			{
				tweeners[i].ResetToBeginning();
				tweeners[i].Play(true);
			}
			
			showBackgroundOnAnimLabelTrigger();
		}
	}

	protected override void initialize()
	{
		base.initialize();

		if (label == null)
			label = GetComponent<UILabel>();
		if (label != null)
		{
			try
			{
				// If the label text is not a number, the start becomes 0 and animTarget keeps its
				// value.
				animSource = animTarget = (float)System.Convert.ToDouble(label.text);
			}
			catch (System.Exception)
			{
				animSource = 0f;
			}

			animSourceBackup = animSource;
			animSpeed = 10f;
		}
	}

	protected override void starting()
	{
		base.starting();
		
		if (sprGoldAnimBackground != null)
		{
			sprGoldAnimBackground.alpha = 0f;
		}
	}

    
	/// <summary>
	/// Inside FixedUpdate, Time.deltaTime is the fixed step. Any delay is counted down first; each
	/// step clamps at the target so it never overshoots, and on arrival the popup base is reset to
	/// the shown value.
	/// </summary>
	void FixedUpdate()
	{
		if (isDelayStart)
		{
			delayStartAnimTime -= Time.deltaTime;
			if (delayStartAnimTime <= 0f)
				isDelayStart = false;
			else
				return;
		}
		if (animSource < animTarget)
		{
			animSource += Time.deltaTime * animSpeed;
			if (animSource > animTarget) animSource = animTarget;

			// When isFixedUpdateLabel is false, only setValue writes the label.
			if (isFixedUpdateLabel && label != null)
				label.text = string.Format(formatString, animSource);
		}
		else if (animSource > animTarget)
		{
			animSource -= Time.deltaTime * animSpeed;
			if (animSource < animTarget) animSource = animTarget;

			if (isFixedUpdateLabel && label != null)
	 			label.text = string.Format(formatString, animSource);
		}

		if (animSource == animTarget)
		{
			animSourceBackup = animSource;
		}
	}



	private void showBackgroundOnAnimLabelTrigger()
	{
		if (sprGoldAnimBackground == null)
			return;

		// The background width is the popup text's printed width times the label's scale plus 16
		// units of padding, and its height matches the text.
		Vector2 size = NGUIText.CalculatePrintedSize(animLabel.text);
		Vector2 size2 = new Vector2(
			size.x * animLabel.transform.localScale.x,
			size.y * animLabel.transform.localScale.y
			);

		if (sprGoldAnimBackground != null)
		{
            sprGoldAnimBackground.transform.localScale = new Vector3(size2.x + 16f, size2.y, sprGoldAnimBackground.transform.localScale.z);
			UITweener[] tweeners = null;
			tweeners = sprGoldAnimBackground.GetComponents<UITweener>();
			for (int i = 0; i < tweeners.Length; ++i)
			{
				tweeners[i].ResetToBeginning();
				tweeners[i].Play(true);
			}
		}
	}

}
