/*
 * Forwards NGUI input events sent to this object (hover, press, select, click, drag, drop, input,
 * tooltip, scroll, key, input change and slider value change) to lists of delegates that other
 * code registers. Each On* handler first asks canHandleEvent, which requires both this control's
 * own enable flag and the global NGUIExtraMan flag; tooltip is the one handler without that gate.
 * Before each delegate runs, its target method is checked via reflection for an
 * NGUIExtraCallbackAttribute, and the result is reported to the manager along with an event name.
 * A slider on the same object is hooked in initialize and unhooked in terminate. Enable changes
 * also switch the collider, which decides whether NGUI's raycasts reach this object.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Reflection;

[AddComponentMenu("NGUIExtra/Control")]
public class NGUIExtraControl : NGUIExtraComponent
{
	/// <summary>
	/// Readonly only fixes the list reference; callers add and remove delegates freely, and each
	/// handler invokes them in list order, once per entry, so adding a delegate twice calls it
	/// twice.
	/// </summary>
	public readonly List<HoverCallback> hoverCallbacks = new List<HoverCallback>();
	public readonly List<PressCallback> pressCallbacks = new List<PressCallback>();
	public readonly List<SelectCallback> selectCallbacks = new List<SelectCallback>();
	public readonly List<ClickCallback> clickCallbacks = new List<ClickCallback>();
	public readonly List<DoubleClickCallback> doubleClickCallbacks = new List<DoubleClickCallback>();
	public readonly List<DragCallback> dragCallbacks = new List<DragCallback>();
	public readonly List<DropCallback> dropCallbacks = new List<DropCallback>();
	public readonly List<DropToCallback> dropToCallbacks = new List<DropToCallback>();
	public readonly List<InputCallback> inputCallbacks = new List<InputCallback>();
	public readonly List<TooltipCallback> tooltipCallbacks = new List<TooltipCallback>();
	public readonly List<ScrollCallback> scrollCallbacks = new List<ScrollCallback>();
	public readonly List<KeyCallback> keyCallbacks = new List<KeyCallback>();
	public readonly List<InputChangeCallback> inputChangeCallbacks = new List<InputChangeCallback>();
	public readonly List<StateChangeCallback> stateChangeCallbacks = new List<StateChangeCallback>();
	public readonly List<ValueChangeCallback> valueChangeCallbacks = new List<ValueChangeCallback>();

	/// <summary>
	/// Starts true, so a new control handles events until SetEnabled(false) is called.
	/// </summary>
	protected bool enable = true;
	public object UserData { get; set; }

	/// <summary>
	/// onEnable runs before the field is assigned, so an override still sees the old value in
	/// enable and can compare it with the new one.
	/// </summary>
	public void SetEnabled(bool e)
	{
		onEnable(e);
		enable = e;
	}

	public bool Enable
	{
		get { return enable; }
		set { SetEnabled(value); }
	}

	/// <summary>
	/// Only when a UISlider sits on the same GameObject is OnValueChanged added to its onChange
	/// list; without one, valueChangeCallbacks is never triggered from here.
	/// </summary>
	protected override void initialize()
	{
		base.initialize();

		UISlider slider = GetComponent<UISlider>();
		if (slider != null) {
			EventDelegate.Add(slider.onChange, OnValueChanged);
		}
	}

	/// <summary>
	/// Removes the same delegate added in initialize, before the base teardown runs, so the slider
	/// keeps no reference to this control.
	/// </summary>
	protected override void terminate()
	{
		UISlider slider = GetComponent<UISlider>();
		if (slider != null) {
			EventDelegate.Remove(slider.onChange, OnValueChanged);
		}

		base.terminate();
	}

	/// <summary>
	/// Overridable hook for enable changes; the base version only switches the collider.
	/// </summary>
	internal virtual void onEnable(bool enable)
	{
		_onEnableChanged(enable);
	}

	private void _onEnableChanged(bool enable)
	{
		// Turning the collider off stops UICamera raycasts from hitting the object, so NGUI stops
		// sending it events; objects without a collider are left unchanged.
		if (collider != null) {
			collider.enabled = enable;
		}
	}

	/// <summary>
	/// Both flags must be true; a false global NGUIExtraMan flag silences every control regardless
	/// of its own state.
	/// </summary>
	protected bool canHandleEvent()
	{
		return enable && Util.NGUIExtraMan.isEnable;
	}

	protected virtual void OnHover(bool isOver)
	{
		if (canHandleEvent()) {
			for (int i=0; i<hoverCallbacks.Count; ++i) {
				// Null entries are skipped, so a slot can be nulled out without shrinking the
				// list.
				if (hoverCallbacks[i] == null) {
					continue;
				}

				// The attribute lookup and manager report happen per delegate, immediately before
				// that delegate is invoked.
				checkCallbackAttribute("hover", hoverCallbacks[i].Method);
				hoverCallbacks[i](this, isOver);
			}
		}
	}

	protected virtual void OnPress(bool isDown)
	{
		if (canHandleEvent()) {
			for (int i=0; i<pressCallbacks.Count; ++i) {
				if (pressCallbacks[i] == null) {
					continue;
				}

				checkCallbackAttribute("press", pressCallbacks[i].Method);
				pressCallbacks[i](this, isDown);
			}
		}
	}

	protected virtual void OnSelect(bool selected)
	{
		if (canHandleEvent()) {
			for (int i=0; i<selectCallbacks.Count; ++i) {
				if (selectCallbacks[i] == null) {
					continue;
				}

				checkCallbackAttribute("select", selectCallbacks[i].Method);
				selectCallbacks[i](this, selected);
			}
		}
	}

	protected virtual void OnClick()
	{
		if (canHandleEvent()) {
			for (int i=0; i<clickCallbacks.Count; ++i) {
				if (clickCallbacks[i] == null) {
					continue;
				}

				checkCallbackAttribute("click", clickCallbacks[i].Method);
				clickCallbacks[i](this);
			}
		}
	}

	protected virtual void OnDoubleClick()
	{
		if (canHandleEvent()) {
			for (int i=0; i<doubleClickCallbacks.Count; ++i) {
				if (doubleClickCallbacks[i] == null) {
					continue;
				}
				
				checkCallbackAttribute("double_click", doubleClickCallbacks[i].Method);
				doubleClickCallbacks[i](this);
			}
		}
	}

	protected virtual void OnDrag(Vector2 delta)
	{
		if (canHandleEvent()) {
			for (int i=0; i<dragCallbacks.Count; ++i) {
				checkCallbackAttribute("drag", dragCallbacks[i].Method);
				dragCallbacks[i](this, delta);
			}
		}
	}

	protected virtual void OnDrop(GameObject gameObject)
	{
		if (canHandleEvent()) {
			for (int i=0; i<dropCallbacks.Count; ++i) {
				checkCallbackAttribute("drop", dropCallbacks[i].Method);
				dropCallbacks[i](this, gameObject);
			}
		}
	}

	protected virtual void OnDropTo(GameObject gameObject)
	{
		if (canHandleEvent()) {
			for (int i=0; i<dropToCallbacks.Count; ++i) {
				checkCallbackAttribute("dropTo", dropToCallbacks[i].Method);
				dropToCallbacks[i](this, gameObject);
			}
		}
	}

	/// <summary>
	/// The parameterless overload passes null as the GameObject, so drop-to callbacks must accept a
	/// null target.
	/// </summary>
	protected virtual void OnDropTo()
	{
		OnDropTo(null);
	}
	
	protected virtual void OnInput(string text)
	{
		if (canHandleEvent()) {
			for (int i=0; i<inputCallbacks.Count; ++i) {
				checkCallbackAttribute("input", inputCallbacks[i].Method);
				inputCallbacks[i](this, text);
			}
		}
	}

	/// <summary>
	/// There is no canHandleEvent check here, so tooltip callbacks run even when the control or the
	/// manager is disabled.
	/// </summary>
	protected virtual void OnTooltip(bool show)
	{
		for (int i=0; i<tooltipCallbacks.Count; ++i) {
			checkCallbackAttribute("tooltip", tooltipCallbacks[i].Method);
			tooltipCallbacks[i](this, show);
		}
	}

	protected virtual void OnScroll(float delta)
	{
		if (canHandleEvent()) {
			for (int i=0; i<scrollCallbacks.Count; ++i) {
				checkCallbackAttribute("scroll", scrollCallbacks[i].Method);
				scrollCallbacks[i](this, delta);
			}
		}
	}

	protected virtual void OnKey(KeyCode key)
	{
		if (canHandleEvent()) {
			for (int i=0; i<keyCallbacks.Count; ++i) {
				checkCallbackAttribute("key", keyCallbacks[i].Method);
				keyCallbacks[i](this, key);
			}
		}
	}

	protected virtual void OnInputChanged(UIInput input)
	{
		if (canHandleEvent()) {
			for (int i=0; i<inputChangeCallbacks.Count; ++i) {
				checkCallbackAttribute("input_changed", inputChangeCallbacks[i].Method);
				// Callbacks get the input's current text string, not the UIInput itself.
				inputChangeCallbacks[i](this, input.value);
			}
		}
	}

	protected virtual void OnValueChanged()
	{
		if (canHandleEvent()) {
			for (int i=0; i<valueChangeCallbacks.Count; ++i) {
				// NGUI sets UIProgressBar.current to the slider whose onChange is firing, so this
				// reads that slider's value, in the 0 to 1 range.
				float value = UIProgressBar.current.value;
				checkCallbackAttribute("state_changed", valueChangeCallbacks[i].Method);
				valueChangeCallbacks[i](this, value);
			}
		}
	}

	/// <summary>
	/// With inherit set to false, only an attribute placed directly on the method counts; when none
	/// is present, attr is null and the manager receives null. For a multicast delegate, Method
	/// names only its last target.
	/// </summary>
	protected void checkCallbackAttribute(string evt, MethodInfo methodInfo)
	{
		NGUIExtraCallbackAttribute attr = Attribute.GetCustomAttribute(methodInfo, typeof(NGUIExtraCallbackAttribute), false) as NGUIExtraCallbackAttribute;
        Util.NGUIExtraMan.onCallbackWithAttribute(this, evt, attr);
	}

	/// <summary>
	/// Every callback receives the control that raised the event as its first argument.
	/// </summary>
	public delegate void ClickCallback(NGUIExtraControl sender);
	public delegate void DoubleClickCallback(NGUIExtraControl sender);
	public delegate void DragCallback(NGUIExtraControl sender, Vector2 delta);
	public delegate void DropCallback(NGUIExtraControl sender, GameObject gameObject);
	public delegate void DropToCallback(NGUIExtraControl sender, GameObject gameObject);
	public delegate void HoverCallback(NGUIExtraControl sender, bool isOver);
	public delegate void InputCallback(NGUIExtraControl sender, string text);
	public delegate void InputChangeCallback(NGUIExtraControl sender, string input);
	public delegate void KeyCallback(NGUIExtraControl sender, KeyCode key);
	public delegate void PressCallback(NGUIExtraControl sender, bool isDown);
	public delegate void ScrollCallback(NGUIExtraControl sender, float delta);
	public delegate void SelectCallback(NGUIExtraControl sender, bool selected);
	public delegate void StateChangeCallback(NGUIExtraControl sender, bool state);
	public delegate void TooltipCallback(NGUIExtraControl sender, bool show);
	public delegate void ValueChangeCallback(NGUIExtraControl sender, float value);
}
