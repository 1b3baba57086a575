// Stand-in for NGUI's EventDelegate: an entry of the callback lists NGUI elements run when something
// happens to them (a tween finishing, a slider, toggle or popup list changing value).
using System.Collections.Generic;

public class EventDelegate
{
	public delegate void Callback();

	readonly Callback mCallback;

	EventDelegate(Callback callback)
	{
		mCallback = callback;
	}

	// Adds the callback to the list unless it is already there.
	public static void Add(List<EventDelegate> list, Callback callback)
	{
		if (list == null || callback == null)
		{
			return;
		}
		foreach (EventDelegate d in list)
		{
			if (d != null && d.mCallback == callback)
			{
				return;
			}
		}
		list.Add(new EventDelegate(callback));
	}

	public static void Remove(List<EventDelegate> list, Callback callback)
	{
		if (list == null || callback == null)
		{
			return;
		}
		list.RemoveAll(d => d != null && d.mCallback == callback);
	}

	// Runs every callback of the list, in order; a callback may add to or remove from the list meanwhile.
	internal static void Execute(List<EventDelegate> list)
	{
		if (list == null)
		{
			return;
		}
		foreach (EventDelegate d in list.ToArray())
		{
			if (d != null && d.mCallback != null)
			{
				d.mCallback();
			}
		}
	}
}
