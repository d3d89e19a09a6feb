// Stand-in for iTween: one component per tween, moved on by the player loop's Update with Time.deltaTime, that eases its object's position, rotation, scale, colour or a value and sends the tween's messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	/// <summary>
	/// Only these ten ease types exist in this stub; iTween also has others such as spring, punch
	/// and the elastic curves, so naming one of those by string makes Enum.Parse throw here.
	/// </summary>
	public enum EaseType { linear, easeInQuad, easeOutQuad, easeInOutQuad, easeInCubic, easeInCirc, easeInOutSine, easeOutExpo, easeOutBounce, easeOutBack }

	public enum LoopType { none, loop, pingPong }

	private readonly Hashtable args = new Hashtable();
	private string family;
	private string tweenName;
	private float time;
	private float delay;
	private float elapsed;
	private EaseType ease;
	private LoopType loop;
	private bool backwards;
	private bool stopped;
	private Func<iTween, Action<float>> prepare;
	private Action<float> apply;
	private Func<float, object> updateValue;

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, args, "move", tween =>
		{
			Transform t = tween.transform;
			bool local = tween.Bool("islocal", false);
			Vector3 start = local ? t.localPosition : t.position;
			// Path points here are joined by straight segments, where iTween moves along a curve
			// through them.
			Vector3[] points = new[] { start }.Concat(tween.args["path"] as Vector3[] ?? new[] { tween.Vector("position", start) }).ToArray();
			return p =>
			{
				float along = p * (points.Length - 1);
				int i = Mathf.Clamp((int)along, 0, points.Length - 2);
				SetPosition(t, local, points[i] + (points[i + 1] - points[i]) * (along - i));
			};
		});
	}

	public static void MoveFrom(GameObject target, Hashtable args)
	{
		iTween tween = Launch(target, args, "move", null);
		Transform t = target.transform;
		bool local = tween.Bool("islocal", false);
		Action<float> apply = tween.Between(() => local ? t.localPosition : t.position, v => SetPosition(t, local, v), v => tween.Vector("position", v), true);
		tween.prepare = _ => apply;
	}

	public static void MoveBy(GameObject target, Hashtable args) { Launch(target, args, "move", tween => tween.Steps(d => tween.transform.Translate(d, tween.Relative()), tween.Vector("amount", Vector3.zero))); }

	public static void MoveAdd(GameObject target, Hashtable args) { MoveBy(target, args); }

	public static void RotateTo(GameObject target, Hashtable args)
	{
		Launch(target, args, "rotate", tween =>
		{
			Transform t = tween.transform;
			bool local = tween.Bool("islocal", false);
			return tween.Between(() => local ? t.localEulerAngles : t.eulerAngles, v => SetAngles(t, local, v), v => Nearest(v, tween.Vector("rotation", v)), false);
		});
	}

	public static void RotateFrom(GameObject target, Hashtable args)
	{
		iTween tween = Launch(target, args, "rotate", null);
		Transform t = target.transform;
		bool local = tween.Bool("islocal", false);
		Action<float> apply = tween.Between(() => local ? t.localEulerAngles : t.eulerAngles, v => SetAngles(t, local, v), v => Nearest(v, tween.Vector("rotation", v)), true);
		tween.prepare = _ => apply;
	}

	public static void RotateBy(GameObject target, Hashtable args) { Launch(target, args, "rotate", tween => tween.Steps(d => tween.transform.Rotate(d, tween.Relative()), tween.Vector("amount", Vector3.zero) * 360f)); }

	public static void RotateAdd(GameObject target, Hashtable args) { Launch(target, args, "rotate", tween => tween.Steps(d => tween.transform.Rotate(d, tween.Relative()), tween.Vector("amount", Vector3.zero))); }

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Launch(target, args, "scale", tween => tween.Between(() => tween.transform.localScale, v => tween.transform.localScale = v, v => tween.Vector("scale", v), false));
	}

	public static void ScaleFrom(GameObject target, Hashtable args)
	{
		iTween tween = Launch(target, args, "scale", null);
		Action<float> apply = tween.Between(() => target.transform.localScale, v => target.transform.localScale = v, v => tween.Vector("scale", v), true);
		tween.prepare = _ => apply;
	}

	public static void ColorTo(GameObject target, Hashtable args)
	{
		Launch(target, args, "color", tween => tween.Colors(c => tween.args["color"] is Color color ? color : c, false));
	}

	public static void FadeTo(GameObject target, Hashtable args)
	{
		Launch(target, args, "color", tween => tween.Colors(c => new Color(c.r, c.g, c.b, tween.Float("alpha", tween.Float("amount", 0f))), false));
	}

	public static void FadeFrom(GameObject target, Hashtable args)
	{
		iTween tween = Launch(target, args, "color", null);
		Action<float> apply = tween.Colors(c => new Color(c.r, c.g, c.b, tween.Float("alpha", tween.Float("amount", 0f))), true);
		tween.prepare = _ => apply;
	}

	public static void ValueTo(GameObject target, Hashtable args)
	{
		Launch(target, args, "value", tween =>
		{
			float from = tween.Float("from", 0f), to = tween.Float("to", 0f);
			tween.updateValue = p => from + (to - from) * p;
			return p => { };
		});
	}

	public static void PunchPosition(GameObject target, Hashtable args)
	{
		Launch(target, args, "punch", tween =>
		{
			tween.ease = EaseType.linear;
			Vector3 amount = tween.Vector("amount", Vector3.zero);
			Vector3 start = tween.transform.localPosition;
			return p => tween.transform.localPosition = start + amount * (Mathf.Sin(p * (float)Math.PI * 4f) * (1f - p));
		});
	}

	public static void ShakePosition(GameObject target, Hashtable args)
	{
		Launch(target, args, "shake", tween =>
		{
			tween.ease = EaseType.linear;
			Vector3 amount = tween.Vector("amount", Vector3.zero);
			Vector3 start = tween.transform.localPosition;
			return p =>
			{
				Vector3 shake = new Vector3(UnityEngine.Random.Range(-amount.x, amount.x), UnityEngine.Random.Range(-amount.y, amount.y), UnityEngine.Random.Range(-amount.z, amount.z));
				tween.transform.localPosition = start + shake * (1f - p);
			};
		});
	}

	public static void Stop(GameObject target, bool includechildren)
	{
		foreach (iTween tween in Tweens(target, includechildren)) tween.Halt();
	}

	public static void StopByName(GameObject target, string name)
	{
		foreach (iTween tween in Tweens(target, false).Where(t => t.tweenName == name)) tween.Halt();
	}

	public static void Pause(GameObject target, bool includechildren)
	{
		foreach (iTween tween in Tweens(target, includechildren)) tween.enabled = false;
	}

	public static void Resume(GameObject target, bool includechildren)
	{
		foreach (iTween tween in Tweens(target, includechildren)) tween.enabled = true;
	}

	private static iTween[] Tweens(GameObject target, bool includechildren)
	{
		return includechildren ? target.GetComponentsInChildren<iTween>(true) : target.GetComponents<iTween>();
	}

	private static iTween Launch(GameObject target, Hashtable args, string family, Func<iTween, Action<float>> prepare)
	{
		iTween tween = target.AddComponent<iTween>();
		foreach (DictionaryEntry entry in args) tween.args[entry.Key.ToString().ToLowerInvariant()] = entry.Value;
		tween.family = family;
		tween.prepare = prepare;
		tween.tweenName = tween.args["name"] as string;
		// A speed argument is ignored and time defaults to 1 second, unlike iTween, which works
		// out the time from speed when it is given.
		tween.time = tween.Float("time", 1f);
		tween.delay = tween.Float("delay", 0f);
		object ease = tween.args["easetype"], loop = tween.args["looptype"];
		tween.ease = ease is EaseType e ? e : ease is string s ? (EaseType)Enum.Parse(typeof(EaseType), s, true) : EaseType.easeOutExpo;
		tween.loop = loop is LoopType l ? l : loop is string n ? (LoopType)Enum.Parse(typeof(LoopType), n, true) : LoopType.none;
		return tween;
	}

	private void Update()
	{
		if (stopped) return;
		if (delay > 0f)
		{
			delay -= Time.deltaTime;
			if (delay > 0f) return;
		}
		if (apply == null)
		{
			foreach (iTween other in GetComponents<iTween>())
				if (other != this && other.family == family && family != "value" && other.apply != null) other.Halt();
			apply = prepare(this);
			Send("onstart", null);
		}
		// Time.deltaTime is used whatever the ignoretimescale argument says, unlike iTween, which
		// then uses unscaled time.
		elapsed += Time.deltaTime;
		float t = time > 0f ? Mathf.Clamp(elapsed / time, 0f, 1f) : 1f;
		float p = Ease(ease, backwards ? 1f - t : t);
		apply(p);
		Send("onupdate", updateValue?.Invoke(p));
		if (t < 1f) return;
		elapsed = 0f;
		if (loop == LoopType.pingPong) backwards = !backwards;
		else if (loop == LoopType.none)
		{
			Halt();
			Send("oncomplete", null);
		}
	}

	private void Halt()
	{
		stopped = true;
		Destroy(this);
	}

	private void Send(string key, object value)
	{
		if (!(args[key] is string method)) return;
		GameObject receiver = args[key + "target"] as GameObject ?? gameObject;
		receiver.SendMessage(method, args.ContainsKey(key + "params") ? args[key + "params"] : value);
	}

	private float Float(string key, float otherwise) { return args[key] == null ? otherwise : Convert.ToSingle(args[key], CultureInfo.InvariantCulture); }

	private bool Bool(string key, bool otherwise) { return args[key] is bool b ? b : otherwise; }

	private Space Relative() { return args["space"] is Space s ? s : Space.Self; }

	private Vector3 Vector(string key, Vector3 basis)
	{
		Vector3 v = args[key] is Vector3 given ? given : basis;
		return new Vector3(Float("x", v.x), Float("y", v.y), Float("z", v.z));
	}

	private Action<float> Between(Func<Vector3> get, Action<Vector3> set, Func<Vector3, Vector3> end, bool from)
	{
		Vector3 now = get(), goal = end(now);
		Vector3 a = from ? goal : now, b = from ? now : goal;
		if (from) set(a);
		return p => set(a + (b - a) * p);
	}

	private Action<float> Steps(Action<Vector3> step, Vector3 total)
	{
		float done = 0f;
		return p =>
		{
			step(total * (p - done));
			done = p;
		};
	}

	private Action<float> Colors(Func<Color, Color> end, bool from)
	{
		string property = args["namedcolorvalue"] as string ?? "_Color";
		bool children = Bool("includechildren", true);
		List<(Func<Color> get, Action<Color> set)> targets = new List<(Func<Color>, Action<Color>)>();
		foreach (Renderer r in children ? GetComponentsInChildren<Renderer>(true) : GetComponents<Renderer>())
			if (r.material != null) targets.Add((() => r.material.GetColor(property), c => r.material.SetColor(property, c)));
		foreach (Light l in children ? GetComponentsInChildren<Light>(true) : GetComponents<Light>())
			targets.Add((() => l.color, c => l.color = c));
		Color[] a = new Color[targets.Count], b = new Color[targets.Count];
		for (int i = 0; i < targets.Count; i++)
		{
			Color now = targets[i].get();
			a[i] = from ? end(now) : now;
			b[i] = from ? now : end(now);
			if (from) targets[i].set(a[i]);
		}
		return p =>
		{
			for (int i = 0; i < targets.Count; i++) targets[i].set(a[i] + (b[i] - a[i]) * p);
		};
	}

	private static void SetPosition(Transform t, bool local, Vector3 v)
	{
		if (local) t.localPosition = v;
		else t.position = v;
	}

	private static void SetAngles(Transform t, bool local, Vector3 v)
	{
		if (local) t.localEulerAngles = v;
		else t.eulerAngles = v;
	}

	private static Vector3 Nearest(Vector3 from, Vector3 to)
	{
		Func<float, float, float> near = (a, b) => a + ((b - a) % 360f + 540f) % 360f - 180f;
		return new Vector3(near(from.x, to.x), near(from.y, to.y), near(from.z, to.z));
	}

	private static float Ease(EaseType type, float t)
	{
		switch (type)
		{
			case EaseType.easeInQuad: return t * t;
			case EaseType.easeOutQuad: return t * (2f - t);
			case EaseType.easeInOutQuad: return t < 0.5f ? 2f * t * t : -1f + (4f - 2f * t) * t;
			case EaseType.easeInCubic: return t * t * t;
			case EaseType.easeInCirc: return 1f - Mathf.Sqrt(1f - t * t);
			case EaseType.easeInOutSine: return (1f - Mathf.Cos((float)Math.PI * t)) / 2f;
			case EaseType.easeOutExpo: return t >= 1f ? 1f : 1f - Mathf.Pow(2f, -10f * t);
			case EaseType.easeOutBack: return 1f + 2.70158f * Mathf.Pow(t - 1f, 3f) + 1.70158f * Mathf.Pow(t - 1f, 2f);
			case EaseType.easeOutBounce:
				if (t < 1f / 2.75f) return 7.5625f * t * t;
				if (t < 2f / 2.75f) return 7.5625f * (t -= 1.5f / 2.75f) * t + 0.75f;
				if (t < 2.5f / 2.75f) return 7.5625f * (t -= 2.25f / 2.75f) * t + 0.9375f;
				return 7.5625f * (t -= 2.625f / 2.75f) * t + 0.984375f;
			default: return t;
		}
	}
}
