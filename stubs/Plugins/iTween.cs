// Stand-in for iTween, the tweening script for Unity: each call puts an iTween component on the target
// that moves, scales, shakes or counts a value over "time" seconds (after "delay"), one frame at a time
// from Update and Time.deltaTime, sending the "onstart", "onupdate" and "oncomplete" messages named in
// its arguments to the target, then removes itself.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear,
		easeInQuad,
		easeOutQuad,
		easeOutCirc,
	}

	enum Kind
	{
		Move,
		Scale,
		Value,
		Time,
		Shake,
	}

	Kind kind;
	Hashtable args;
	float duration;
	float delayLeft;
	EaseType ease = EaseType.linear;
	bool isLocal;
	bool started;
	bool stopped;
	bool paused;
	float elapsed;
	Vector3 fromVector;
	Vector3 toVector;
	Color fromColor;
	Color toColor;
	float fromValue;
	float toValue;
	bool isColor;

	// Argument pairs (name, value, name, value …); the names are read without regard to case.
	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			table[args[i]] = args[i + 1];
		}
		return table;
	}

	// Moves the target to "position" (world, or local with "islocal").
	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, args, Kind.Move);
	}

	// Scales the target to "scale".
	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Launch(target, args, Kind.Scale);
	}

	// Sets the target's scale to "scale" at once and scales it back to where it was.
	public static void ScaleFrom(GameObject target, Hashtable args)
	{
		Vector3 original = target.transform.localScale;
		target.transform.localScale = (Vector3)args["scale"];
		iTween tween = Launch(target, args, Kind.Scale);
		tween.args["scale"] = original;
	}

	// Counts from "from" to "to" (numbers or colours), sending each step to "onupdate".
	public static void ValueTo(GameObject target, Hashtable args)
	{
		Launch(target, args, Kind.Value);
	}

	// Lets "time" pass, sending the seconds elapsed to "onupdate", then "oncomplete".
	public static void TimeTo(GameObject target, Hashtable args)
	{
		Launch(target, args, Kind.Time);
	}

	// Shakes the target's position by up to amount on each axis, less and less, for time seconds, and
	// puts it back where it was.
	public static void ShakePosition(GameObject target, Vector3 amount, float time)
	{
		Launch(target, Hash("amount", amount, "time", time), Kind.Shake);
	}

	// Ends every tween of the target where it is, with no "oncomplete".
	public static void Stop(GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween>())
		{
			tween.stopped = true;
			Destroy(tween);
		}
	}

	public static void Pause(GameObject target)
	{
		Pause(target, false);
	}

	public static void Pause(GameObject target, bool includechildren)
	{
		SetPaused(target, includechildren, true);
	}

	public static void Resume(GameObject target)
	{
		Resume(target, false);
	}

	public static void Resume(GameObject target, bool includechildren)
	{
		SetPaused(target, includechildren, false);
	}

	static void SetPaused(GameObject target, bool includechildren, bool paused)
	{
		iTween[] tweens = includechildren ? target.GetComponentsInChildren<iTween>(true) : target.GetComponents<iTween>();
		foreach (iTween tween in tweens)
		{
			tween.paused = paused;
		}
	}

	static iTween Launch(GameObject target, Hashtable args, Kind kind)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.duration = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1f;
		tween.delayLeft = args.ContainsKey("delay") ? Convert.ToSingle(args["delay"]) : 0f;
		tween.isLocal = args.ContainsKey("islocal") && (bool)args["islocal"];
		object ease = args["easetype"];
		if (ease is EaseType)
		{
			tween.ease = (EaseType)ease;
		}
		else if (ease is string)
		{
			EaseType parsed;
			if (Enum.TryParse((string)ease, true, out parsed))
			{
				tween.ease = parsed;
			}
		}
		return tween;
	}

	void Begin()
	{
		started = true;
		Transform t = transform;
		switch (kind)
		{
			case Kind.Move:
				fromVector = isLocal ? t.localPosition : t.position;
				object position = args["position"];
				toVector = position is Transform ? (isLocal ? ((Transform)position).localPosition : ((Transform)position).position) : (Vector3)position;
				break;
			case Kind.Scale:
				fromVector = t.localScale;
				toVector = (Vector3)args["scale"];
				break;
			case Kind.Value:
				isColor = args["from"] is Color;
				if (isColor)
				{
					fromColor = (Color)args["from"];
					toColor = (Color)args["to"];
				}
				else
				{
					fromValue = Convert.ToSingle(args["from"]);
					toValue = Convert.ToSingle(args["to"]);
				}
				break;
			case Kind.Shake:
				fromVector = isLocal ? t.localPosition : t.position;
				toVector = (Vector3)args["amount"];
				break;
		}
		Callback("onstart", args["onstartparams"]);
	}

	void Update()
	{
		if (stopped || paused || args == null)
		{
			return;
		}
		float delta = Time.deltaTime;
		if (delayLeft > 0f)
		{
			delayLeft -= delta;
			if (delayLeft > 0f)
			{
				return;
			}
			delta = -delayLeft;
			delayLeft = 0f;
		}
		if (!started)
		{
			Begin();
		}
		elapsed += delta;
		float percent = duration > 0f ? Mathf.Clamp01(elapsed / duration) : 1f;
		Apply(percent);
		if (percent >= 1f)
		{
			stopped = true;
			Destroy(this);
			Callback("oncomplete", args["oncompleteparams"]);
		}
	}

	void Apply(float percent)
	{
		Transform t = transform;
		float f = Ease(percent);
		switch (kind)
		{
			case Kind.Move:
				Vector3 position = fromVector + (toVector - fromVector) * f;
				if (isLocal)
				{
					t.localPosition = position;
				}
				else
				{
					t.position = position;
				}
				Callback("onupdate", args["onupdateparams"]);
				break;
			case Kind.Scale:
				t.localScale = fromVector + (toVector - fromVector) * f;
				Callback("onupdate", args["onupdateparams"]);
				break;
			case Kind.Value:
				if (isColor)
				{
					Callback("onupdate", Color.Lerp(fromColor, toColor, f));
				}
				else
				{
					Callback("onupdate", fromValue + (toValue - fromValue) * f);
				}
				break;
			case Kind.Time:
				Callback("onupdate", Mathf.Min(elapsed, duration));
				break;
			case Kind.Shake:
				Vector3 offset = Vector3.zero;
				if (percent < 1f)
				{
					float left = 1f - percent;
					offset = new Vector3(toVector.x * UnityEngine.Random.Range(-1f, 1f), toVector.y * UnityEngine.Random.Range(-1f, 1f), toVector.z * UnityEngine.Random.Range(-1f, 1f)) * left;
				}
				if (isLocal)
				{
					t.localPosition = fromVector + offset;
				}
				else
				{
					t.position = fromVector + offset;
				}
				break;
		}
	}

	float Ease(float t)
	{
		switch (ease)
		{
			case EaseType.easeInQuad:
				return t * t;
			case EaseType.easeOutQuad:
				return t * (2f - t);
			case EaseType.easeOutCirc:
				return Mathf.Sqrt(1f - (t - 1f) * (t - 1f));
			default:
				return t;
		}
	}

	// Sends the message named by the argument to the target, when one is named.
	void Callback(string name, object value)
	{
		string method = args[name] as string;
		if (!string.IsNullOrEmpty(method))
		{
			gameObject.SendMessage(method, value, SendMessageOptions.DontRequireReceiver);
		}
	}
}
