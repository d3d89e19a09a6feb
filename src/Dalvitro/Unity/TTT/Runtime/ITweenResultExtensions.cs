/*
 * Builds iTween parameter tables from optional arguments and starts the matching iTween call on
 * the result's game object, returning the same result so calls can be chained. Most tween methods
 * add a key only when its argument was given, with a few keys such as easetype always present.
 * They then hand their start and complete actions to TweenCallbackManager, which writes its own
 * keys into the same table before iTween reads it. With no delay or time given, ColorTo, FadeTo
 * and MoveTo write the end value at once instead of tweening. Pause and Resume switch Animation
 * components on and off alongside iTween's own pause and resume.
 */
using System;
using System.Collections;
using System.Linq;
using Dalvitro.Unity.TTT.Runtime.Core;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	/// <summary>
	/// Chainable wrappers that turn optional arguments into an iTween parameter table on the
	/// result's game object; each returns the same result so calls can be chained.
	/// </summary>
	public static class ITweenResultExtensions
	{
		/// <summary>
		/// The instant path writes to the renderer's material, so the object needs a renderer. The
		/// tween path passes easetype plus only those keys whose arguments were given.
		/// </summary>
		public static ITweenResult ColorTo(this ITweenResult tweenResult, Color color, float? delay = null, iTween.EaseType easeType = iTween.EaseType.linear, iTween.LoopType loopType = iTween.LoopType.none, string name = null, string namedColorValue = null, float? time = null)
		{
			// With neither delay nor time there is nothing to animate, so the colour is set on the
			// material at once.
			if (!delay.HasValue && !time.HasValue)
			{
				// In Unity, reading renderer.material gives this renderer its own material
				// instance, so the colour change reaches only this object.
				tweenResult.gameObject.renderer.material.color = color;
				return tweenResult;
			}

			var param = new Hashtable();
			param.Add("color", color);
			if(delay.HasValue) param.Add("delay", delay.Value);
			// Easetype is always written, so iTween gets linear even when no ease type is chosen.
			param.Add("easetype", easeType);
			// Looptype is added only when it differs from none, so the table carries no key for
			// the default.
			if(loopType != iTween.LoopType.none)  param.Add("looptype", loopType);
			if (!name.IsNull()) param.Add("name", name);
			if (!namedColorValue.IsNull()) param.Add("NamedColorValue", namedColorValue);
			if (time.HasValue) param.Add("time", time.Value);

			// iTween reads the table when this call is made, so every key has to be added before
			// this line.
			iTween.ColorTo(tweenResult.gameObject, param);
			return tweenResult;
		}

		/// <summary>
		/// Every call builds a table and starts iTween.FadeFrom, whatever the delay and time.
		/// Includechildren and looptype are written even at their defaults.
		/// </summary>
		public static ITweenResult FadeFrom(this ITweenResult tweenResult, float? alpha = null, float? delay = null, iTween.EaseType easeType = iTween.EaseType.linear, bool includeChildren = true, iTween.LoopType loopType = iTween.LoopType.none, float? time = null, Action callback = null, Action onCompleteCallback = null)
		{
			var gameObject = tweenResult.gameObject;
			var param = new Hashtable();
			if (alpha.HasValue) param.Add("alpha", alpha.Value);
			if (delay.HasValue) param.Add("delay", delay.Value);
			param.Add("easetype", easeType);
			// Includechildren defaults to true here, so children fade with the root unless the
			// caller passes false.
			param.Add("includechildren", includeChildren);
			param.Add("looptype", loopType);
			if (time.HasValue) param.Add("time", time.Value);
			// Start and complete callbacks are registered before the tween starts, because they
			// add keys to the table that iTween reads when the call is made.
			TweenCallbackManager.AddCallback(callback, gameObject, param);
			TweenCallbackManager.AddOnCompleteCallback(onCompleteCallback, gameObject, param);
			
			iTween.FadeFrom(gameObject, param);
			return tweenResult;
		}

		/// <summary>
		/// Fromalfa sets the starting alpha on the root object only, while includeChildren controls
		/// the tween itself, so children may fade from their own current alpha.
		/// </summary>
		public static ITweenResult FadeTo(this ITweenResult tweenResult, float? alpha = null, float? delay = null, iTween.EaseType easeType = iTween.EaseType.linear, float? fromalfa = null, bool includeChildren = true, iTween.LoopType loopType = iTween.LoopType.none, string name = null, float? time = null, Action callback = null, Action onCompleteCallback = null)
		{
			// A null-object result and an inactive one both pass through untouched, so chains on
			// missing objects do nothing.
			if (tweenResult is NullITweenResult)
				return tweenResult;

			// The is-test above is false for null, so this is the check that stops a null result
			// before isActive is read.
			if (null == tweenResult || !tweenResult.isActive)
				return tweenResult;

			var gameObject = tweenResult.gameObject;

			// A zero or absent delay together with a zero or absent time is an instant fade: only
			// the target alpha is applied, and only to the root object, not its children.
			if ((!delay.HasValue || delay == 0) && (!time.HasValue || time == 0))
			{
				// With no alpha the instant path changes nothing; for example, FadeTo(time: 0)
				// just returns the result.
				if(alpha.HasValue)
					SetAlpha(tweenResult, alpha.Value, false);
				return tweenResult;
			}

			// The starting alpha is applied before the tween is built, so the fade runs from this
			// value instead of the current one.
			if (fromalfa.HasValue)
				SetAlpha(tweenResult, fromalfa.Value, false);

			var param = new Hashtable();
			if (alpha.HasValue) param.Add("alpha", alpha.Value);
			if (delay.HasValue) param.Add("delay", delay.Value);
			param.Add("easetype", easeType);
			param.Add("includechildren", includeChildren);
			param.Add("looptype", loopType);
			if (!name.IsNull()) param.Add("name", name);
			if (time.HasValue) param.Add("time", time.Value);

			// Both callbacks are optional; with neither, the table gets no onStart or onComplete
			// keys.
			TweenCallbackManager.AddCallback(callback, gameObject, param);
			TweenCallbackManager.AddOnCompleteCallback(onCompleteCallback, gameObject, param);

			iTween.FadeTo(gameObject, param);
			return tweenResult;
		}

		/// <summary>
		/// Here space is a bool, unlike MoveBy and MoveFrom, which take a Space value. Only a
		/// complete callback can be given.
		/// </summary>
		public static ITweenResult MoveAdd(this ITweenResult tweenResult, float? delay = null, iTween.EaseType easeType = iTween.EaseType.linear, bool space = true, Vector3[] path = null, Vector3? position = null, float? time = null, float? x = null, float? y = null, float? z = null, iTween.LoopType loopType = iTween.LoopType.none, Action callback = null)
		{
			var param = new Hashtable();
			if (delay != null) param.Add("delay", delay.Value);
			param.Add("easetype", easeType);
			// True maps to local space and false to world space.
			param.Add("space", space ? Space.Self : Space.World);
			param.Add("looptype", loopType);
			if (path != null) param.Add("path", path);
			// The position key is added with a capital P, the same spelling MoveTo uses.
			if (position != null) param.Add("Position", position.Value);
			if (time != null) param.Add("time", time.Value);
			if (x != null) param.Add("x", x.Value);
			if (y != null) param.Add("y", y.Value);
			if (z != null) param.Add("z", z.Value);
			// The single callback is registered as the completion action; no start action is
			// attached.
			TweenCallbackManager.AddOnCompleteCallback(callback, tweenResult.gameObject, param);
			iTween.MoveAdd(tweenResult.gameObject, param);
			return tweenResult;
		}

		/// <summary>
		/// Space is always written, defaulting to Space.Self. Looptype is written even when it is
		/// none.
		/// </summary>
		public static ITweenResult MoveBy(this ITweenResult tweenResult, float? delay = null, iTween.EaseType easeType = iTween.EaseType.linear, iTween.LoopType loopType = iTween.LoopType.none, string name = null, Space space = Space.Self, float? time = null, float? x = null, float? y = null, float? z = null, Action callback = null)
		{
			var param = new Hashtable();
			if (delay != null) param.Add("delay", delay.Value);
			param.Add("easetype", easeType);
			param.Add("looptype", loopType);
			if (!name.IsNull()) param.Add("name", name);
			if (time != null) param.Add("time", time.Value);
			if (x != null) param.Add("x", x.Value);
			if (y != null) param.Add("y", y.Value);
			if (z != null) param.Add("z", z.Value);
			param.Add("space", space);
			TweenCallbackManager.AddOnCompleteCallback(callback, tweenResult.gameObject, param);
			iTween.MoveBy(tweenResult.gameObject, param);
			return tweenResult;
		}

		/// <summary>
		/// The table is built the same way as in MoveBy, but it goes to iTween.MoveFrom. The given
		/// values therefore describe where the object starts, and it moves back to its current
		/// place.
		/// </summary>
		public static ITweenResult MoveFrom(this ITweenResult tweenResult, float? delay = null, iTween.EaseType easeType = iTween.EaseType.linear, iTween.LoopType loopType = iTween.LoopType.none, string name = null, Space space = Space.Self, float? time = null, float? x = null, float? y = null, float? z = null, Action callback = null)
		{
			var param = new Hashtable();
			if (delay != null) param.Add("delay", delay.Value);
			param.Add("easetype", easeType);
			param.Add("looptype", loopType);
			if (!name.IsNull()) param.Add("name", name);
			if (time != null) param.Add("time", time.Value);
			if (x != null) param.Add("x", x.Value);
			if (y != null) param.Add("y", y.Value);
			if (z != null) param.Add("z", z.Value);
			param.Add("space", space);
			TweenCallbackManager.AddOnCompleteCallback(callback, tweenResult.gameObject, param);
			iTween.MoveFrom(tweenResult.gameObject, param);
			return tweenResult;
		}

		/// <summary>
		/// Adds a new TweenTarget component on every call; calling twice leaves two components on
		/// the object.
		/// </summary>
		public static ITweenResult Play(this ITweenResult tweenResult, float x = 0, float y = 0, float z = 0, bool local = false, bool forceOwnership = false)
		{
			// The values are only stored on the new TweenTarget component; no iTween call is made
			// here.
			var go = tweenResult.gameObject;
			var target = go.AddComponent<TweenTarget>();
			target.local = local;
			target.forceOwnership = forceOwnership;
			target.x = x;
			target.y = y;
			target.z = z;
			return tweenResult;
		}

		/// <summary>
		/// Callback is the completion action and onStartCallback is the start action. These match
		/// the onComplete and onStart keys that TweenCallbackManager adds.
		/// </summary>
		public static ITweenResult MoveTo(this ITweenResult tweenResult, float? delay = null, iTween.EaseType easeType = iTween.EaseType.linear, bool? isLocal = null, Vector3[] path = null, Vector3? position = null, float? time = null, float? x = null, float? y = null, float? z = null, string name = null, iTween.LoopType loopType = iTween.LoopType.none, Action callback = null, Action onStartCallback = null)
		{
			if (tweenResult is NullITweenResult)
				return tweenResult;

			// Without delay or time each given coordinate is written directly; isLocal picks local
			// or world coordinates, and null counts as world.
			if (!delay.HasValue && !time.HasValue)
			{
				// Position is applied before x, y and z, so a given coordinate overrides that
				// axis. For example, position (1,2,3) with y 5 ends at (1,5,3).
				if (position != null)
				{
					if (isLocal.HasValue && isLocal.Value)
					{
						tweenResult.LocalPosition = position.Value;
					}
					else
					{
						tweenResult.Position = position.Value;
					}
				}
				if (x != null)
				{
					if (isLocal.HasValue && isLocal.Value)
					{
						tweenResult.LocalX = x.Value;
					}
					else
					{
						tweenResult.X = x.Value;
					}
				}
				if (y != null)
				{
					if (isLocal.HasValue && isLocal.Value)
					{
						tweenResult.LocalY = y.Value;
					}
					else
					{
						tweenResult.Y = y.Value;
					}
				}
				if (z != null)
				{
					if (isLocal.HasValue && isLocal.Value)
					{
						tweenResult.LocalZ = z.Value;
					}
					else
					{
						tweenResult.Z = z.Value;
					}
				}

				return tweenResult;
			} 

			// On the tween path islocal is written only when isLocal was given, so otherwise
			// iTween's own default applies.
			Hashtable ht = new Hashtable();
			if (delay.HasValue) ht.Add("delay", delay.Value);
			ht.Add("easetype", easeType);
			if (isLocal.HasValue) ht.Add("islocal", isLocal.Value);
			ht.Add("looptype", loopType);
			if(!name.IsNull()) ht.Add("name", name);
			if (path != null) ht.Add("path", path);
			if (position != null) ht.Add("Position", position.Value);
			if (time != null) ht.Add("time", time.Value);
			if (x != null) ht.Add("x", x.Value);
			if (y != null) ht.Add("y", y.Value);
			if (z != null) ht.Add("z", z.Value);

			// The start callback is registered first, then the completion callback; they use
			// different keys, so both can sit in one table.
			TweenCallbackManager.AddCallback(onStartCallback, tweenResult.gameObject, ht);
			TweenCallbackManager.AddOnCompleteCallback(callback, tweenResult.gameObject, ht);

			iTween.MoveTo(tweenResult.gameObject, ht);
			return tweenResult;
		}

		public static ITweenResult MoveToY(this ITweenResult tweenResult, float y, float? delay = null, float? _time=null, iTween.EaseType easeType = iTween.EaseType.linear, string name = null, Action callback = null)
		{
			// The object is first moved to the offset end point and then tweened from the saved
			// start position, e.g. local y 2 with y 3 jumps to 5 and animates from (x, 2, z).
			var start = tweenResult.LocalPosition;
			tweenResult.LocalY = tweenResult.LocalY + y;

			return MoveTo(tweenResult, delay:delay, time: _time, easeType: easeType, path: null, position: start, name: name, callback: callback);
		}

		/// <summary>
		/// Same steps as MoveToY on the x axis: the local x is offset by x, and MoveTo is then
		/// handed the saved start position.
		/// </summary>
		public static ITweenResult MoveToX(this ITweenResult tweenResult, float x, float? delay = null, float? _time=null, iTween.EaseType easeType = iTween.EaseType.linear, string name = null, Action callback = null)
		{
			var start = tweenResult.LocalPosition;
			tweenResult.LocalX = tweenResult.LocalX + x;

			return MoveTo(tweenResult, delay: delay, time: _time, easeType: easeType, path: null, position: start, name: name, callback: callback);
		}

		/// <summary>
		/// With includeAnimation every Animation in the hierarchy is disabled; otherwise only one
		/// on the object itself.
		/// </summary>
		public static ITweenResult Pause(this ITweenResult tweenResult, bool includeAnimation = false)
		{
			// Null and inactive results return before any iTween call, so nothing is paused.
			if (null == tweenResult || !tweenResult.isActive)
				return tweenResult;

			var gameObject = tweenResult.gameObject;
			// The same flag is passed to iTween.Pause, and then the Animation components are
			// disabled here as well.
			iTween.Pause(gameObject, includeAnimation);

			if (includeAnimation)
			{
				var animations = gameObject.GetComponentsInChildren<Animation>();
				// GetComponentsInChildren includes the object itself. OnCompleteEventHandler,
				// which disables an Animation, is handed to AndDo with those components.
				animations.AndDo(OnCompleteEventHandler);
			}
			else
			{
				var animation = gameObject.GetComponent<Animation>();
				if (animation != null)
					animation.enabled = false;
			}

			return tweenResult;
		}

		/// <summary>
		/// No easetype key is added here, and only a completion callback can be given.
		/// </summary>
		public static ITweenResult PunchPosition(this ITweenResult tweenResult, float? delay = null, bool loop = false, float? time = null, float? x = null, float? y = null, float? z = null, Action callback = null)
		{
			var gameObject = tweenResult.gameObject;
			var param = new Hashtable();
			if (delay != null) param.Add("delay", delay.Value);
			// Looping passes the string "loop" rather than the enum value.
			if (loop) param.Add("looptype", "loop");
			if (time != null) param.Add("time", time.Value);
			if (x != null) param.Add("x", x.Value);
			if (y != null) param.Add("y", y.Value);
			if (z != null) param.Add("z", z.Value);
			TweenCallbackManager.AddOnCompleteCallback(callback, gameObject, param);
			iTween.PunchPosition(gameObject, param);
			return tweenResult;
		}

		/// <summary>
		/// Mirrors Pause: the same includingAnimations flag chooses between the whole hierarchy and
		/// the object's own Animation.
		/// </summary>
		public static ITweenResult Resume(this ITweenResult tweenResult, bool includingAnimations = false)
		{
			// Like Pause, this does nothing for a null or inactive result.
			if (null == tweenResult || !tweenResult.isActive)
				return tweenResult;

			var gameObject = tweenResult.gameObject;
			iTween.Resume(gameObject, includingAnimations);

			if (includingAnimations)
			{
				var animations = gameObject.GetComponentsInChildren<Animation>();
				// OnCompleteEventHandlerActivate, which enables an Animation, is handed to AndDo
				// with the object's and its children's Animation components.
				animations.AndDo(OnCompleteEventHandlerActivate);
			}
			else
			{
				var animation = gameObject.GetComponent<Animation>();
				if (animation != null)
					animation.enabled = true;
			}

			return tweenResult;
		}

		/// <summary>
		/// Space is always written, defaulting to Space.Self, while looptype is written only when
		/// it is not none.
		/// </summary>
		public static ITweenResult RotateAdd(this ITweenResult tweenResult, float? delay = null, float? time = null, string name = null, iTween.EaseType easeType = iTween.EaseType.linear, iTween.LoopType loopType = iTween.LoopType.none, Space space = Space.Self, float? x = null, float? y = null, float? z = null, Action callback = null)
		{
			var param = new Hashtable();
			if (delay != null) param.Add("delay", delay.Value);
			param.Add("easetype", easeType);
			if (loopType != iTween.LoopType.none) param.Add("looptype", loopType);
			if (!name.IsNull()) param.Add("name", name);
			if (time != null) param.Add("time", time.Value);
			if (x != null) param.Add("x", x.Value);
			if (y != null) param.Add("y", y.Value);
			if (z != null) param.Add("z", z.Value);
			param.Add("space", space);
			TweenCallbackManager.AddOnCompleteCallback(callback, tweenResult.gameObject, param);
			iTween.RotateAdd(tweenResult.gameObject, param);
			return tweenResult;
		}

		/// <summary>
		/// Unlike RotateAdd there is no space parameter, so no space key reaches iTween.
		/// </summary>
		public static ITweenResult RotateBy(this ITweenResult tweenResult, float? delay = null, iTween.EaseType easeType = iTween.EaseType.linear, iTween.LoopType loopType = iTween.LoopType.none, float? time = null, string name = null, float? x = null, float? y = null, float? z = null, Action callback = null)
		{
			var gameObject = tweenResult.gameObject;
			var param = new Hashtable();
			if (delay != null) param.Add("delay", delay.Value);
			param.Add("easetype", easeType);
			if (loopType != iTween.LoopType.none) param.Add("looptype", loopType);
			if (!name.IsNull()) param.Add("name", name);
			if (time != null) param.Add("time", time.Value);
			if (x != null) param.Add("x", x.Value);
			if (y != null) param.Add("y", y.Value);
			if (z != null) param.Add("z", z.Value);
			TweenCallbackManager.AddOnCompleteCallback(callback, gameObject, param);
			iTween.RotateBy(gameObject, param);
			return tweenResult;
		}

		/// <summary>
		/// Only this method takes a nullable ease type: when none is given, no easetype key is
		/// added. No callback can be attached here.
		/// </summary>
		public static ITweenResult RotateFrom(this ITweenResult tweenResult, float? delay = null, iTween.EaseType? easeType = null, float? time = null, string name = null, float? x = null, float? y = null, float? z = null)
		{
			var param = new Hashtable();
			if (delay != null) param.Add("delay", delay.Value);
			// Boxing a non-null EaseType? stores the plain enum value, so this is the same as
			// adding easeType.Value.
			if (easeType != null) param.Add("easetype", easeType);
			if (!name.IsNull()) param.Add("name", name);
			if (time != null) param.Add("time", time.Value);
			if (x != null) param.Add("x", x.Value);
			if (y != null) param.Add("y", y.Value);
			if (z != null) param.Add("z", z.Value);
			iTween.RotateFrom(tweenResult.gameObject, param);
			return tweenResult;
		}

		public static ITweenResult RotateTo(this ITweenResult tweenResult, float? delay = null, iTween.EaseType easeType = iTween.EaseType.linear, bool? isLocal = null, iTween.LoopType loopType = iTween.LoopType.none, float? time = null, string name = null, float? x = null, float? y = null, float? z = null, Action callback = null)
		{
			var gameObject = tweenResult.gameObject;
			var param = new Hashtable();
			// A delay within three decimal places of zero is left out of the table.
			if (delay != null && !FloatExtensions.Approximately(delay.Value, 0f, 3)) param.Add("delay", delay.Value);
			param.Add("easetype", easeType);
			// As with the ease type in RotateFrom, boxing the non-null bool? stores a plain bool
			// in the table.
			if (isLocal.HasValue) param.Add("islocal", isLocal);
			if (loopType != iTween.LoopType.none) param.Add("looptype", loopType);
			if (!name.IsNull()) param.Add("name", name);
			if (time != null) param.Add("time", time.Value);
			if (x != null) param.Add("x", x.Value);
			if (y != null) param.Add("y", y.Value);
			if (z != null) param.Add("z", z.Value);
			TweenCallbackManager.AddOnCompleteCallback(callback, gameObject, param);
			iTween.RotateTo(gameObject, param);
			return tweenResult;
		}

		/// <summary>
		/// Scale is the size the object starts from; it grows or shrinks back to its current scale.
		/// </summary>
		public static ITweenResult ScaleFrom(this ITweenResult tweenResult, float? delay = null, Vector3? scale = null, float? time = null, iTween.EaseType easeType = iTween.EaseType.linear, Action callback = null)
		{
			var param = new Hashtable();
			if (delay != null) param.Add("delay", delay.Value);
			param.Add("easetype", easeType);
			if (scale != null) param.Add("scale", scale.Value);
			if (time != null) param.Add("time", time.Value);
			TweenCallbackManager.AddOnCompleteCallback(callback, tweenResult.gameObject, param);
			iTween.ScaleFrom(tweenResult.gameObject, param);
			return tweenResult;
		}

		/// <summary>
		/// Scale is the target size; without it no scale key is added.
		/// </summary>
		public static ITweenResult ScaleTo(this ITweenResult tweenResult, float? delay = null, Vector3? scale = null, float? time = null, iTween.EaseType easeType = iTween.EaseType.linear, Action callback = null)
		{
			var param = new Hashtable();
			if (delay != null) param.Add("delay", delay.Value);
			param.Add("easetype", easeType);
			if (scale != null) param.Add("scale", scale.Value);
			if (time != null) param.Add("time", time.Value);
			TweenCallbackManager.AddOnCompleteCallback(callback, tweenResult.gameObject, param);
			iTween.ScaleTo(tweenResult.gameObject, param);
			return tweenResult;
		}

		/// <summary>
		/// IncludeChildren defaults to false here, while FadeTo and FadeFrom default it to true.
		/// </summary>
		public static ITweenResult SetAlpha(this ITweenResult tweenResult, float alpha, bool includeChildren = false)
		{
			if (tweenResult is NullITweenResult)
				return tweenResult;

			// The first matching kind wins: GUITexture, then GUIText, then a renderer whose
			// material has a _Color property, then a light; an object with none of these is left
			// as is.
			Action<GameObject> applyAlpha = target =>
			{
				// GetComponent returns null when the component is missing, and a missing Unity
				// object tests as false.
				if (target.GetComponent(typeof(GUITexture)))
				{
					target.guiTexture.color = ColorExtensions.WithAlpha(target.guiTexture.color, alpha);
					return;
				}

				if (target.GetComponent(typeof(GUIText)))
				{
					target.guiText.material.color = ColorExtensions.WithAlpha(target.guiText.material.color, alpha);
					return;
				}

				// A renderer takes precedence over a light. If the renderer's material has no
				// _Color, nothing changes and the light is not tried.
				if (target.renderer)
				{
					var material = target.renderer.material;
					// Material.color reads and writes the _Color property, so it is touched only
					// when the shader declares it.
					if (material.HasProperty("_Color"))
						material.color = ColorExtensions.WithAlpha(material.color, alpha);
				}
				else if (target.light)
				{
					target.light.color = ColorExtensions.WithAlpha(target.light.color, alpha);
				}
			};

			// With includeChildren the alpha goes to the whole hierarchy, depth first and parent
			// before children.
			if (includeChildren)
				CallRecursive(tweenResult.gameObject, applyAlpha);
			else
				applyAlpha(tweenResult.gameObject);

			return tweenResult;
		}

		public static ITweenResult ShakePosition(this ITweenResult tweenResult, float? delay = null, bool loop = false, float? time = null, float? x = null, float? y = null, float? z = null, Action callback = null)
		{
			var gameObject = tweenResult.gameObject;
			var param = new Hashtable();
			if (delay != null) param.Add("delay", delay.Value);
			if (loop) param.Add("looptype", "loop");
			if (time != null) param.Add("time", time.Value);
			if (x != null) param.Add("x", x.Value);
			if (y != null) param.Add("y", y.Value);
			if (z != null) param.Add("z", z.Value);
			TweenCallbackManager.AddOnCompleteCallback(callback, gameObject, param);
			iTween.ShakePosition(gameObject, param);
			return tweenResult;
		}

		/// <summary>
		/// IncludeChildren defaults to true, so by default tweens on child objects stop too.
		/// </summary>
		public static ITweenResult Stop(this ITweenResult tweenResult, bool includeChildren = true)
		{
			if (null == tweenResult || !tweenResult.isActive)
				return tweenResult;

			var gameObject = tweenResult.gameObject;
			iTween.Stop(gameObject, includeChildren);
			return tweenResult;
		}

		/// <summary>
		/// Named is matched against the name key that the other methods add when given a name.
		/// </summary>
		public static ITweenResult StopByName(this ITweenResult tweenResult, string named)
		{
			iTween.StopByName(tweenResult.gameObject, named);
			return tweenResult;
		}

		/// <summary>
		/// Callback and oncomplete go to ZoomTween.Initialize rather than TweenCallbackManager, so
		/// this table gets no onComplete or onStart keys from the manager.
		/// </summary>
		public static ITweenResult ValueTo(this ITweenResult tweenResult, float from, float to, Action<ITweenResult, float> onupdate, Action oncomplete = null, float? delay = null, float? time = null, string name = null, iTween.EaseType easeType = iTween.EaseType.linear, Action callback = null)
		{
			var param = new Hashtable();
			if (delay != null) param.Add("delay", delay.Value);
			param.Add("easetype", easeType);
			param.Add("from", from);
			if (!name.IsNull()) param.Add("name", name);
			// These callbacks are named by method, so the receiving behaviour must expose methods
			// with exactly these names.
			param.Add("onstart", "iTween_OnStart");
			param.Add("oncomplete", "iTween_OnComplete");
			param.Add("onupdate", "iTween_OnUpdate");
			if (time != null) param.Add("time", time.Value);
			param.Add("to", to);

			// A ZoomTween already on the object is flagged disposed and then initialised again
			// with the new handlers, so one object holds one value-tween behaviour.
			var behaviour = tweenResult.gameObject.GetComponent<ZoomTween>();
			if (behaviour == null)
				behaviour = tweenResult.gameObject.AddComponent<ZoomTween>();
			else
				behaviour.isDisposed = true;

			// Initialize runs before iTween.ValueTo, so the behaviour holds the new handlers
			// before the tween starts.
			behaviour.Initialize(tweenResult, onupdate, oncomplete, callback);

			iTween.ValueTo(tweenResult.gameObject, param);
			return tweenResult;
		}

		/// <summary>
		/// Applies the callback to the target and then to every descendant, depth first.
		/// </summary>
		private static void CallRecursive(GameObject target, Action<GameObject> callback)
		{
			// The target is visited before its children, and children in transform order.
			// Recursion goes as deep as the hierarchy does.
			callback(target);
			foreach (Transform child in target.transform)
				CallRecursive(child.gameObject, callback);
		}

		/// <summary>
		/// Passed to AndDo by Pause to disable each Animation found.
		/// </summary>
		private static void OnCompleteEventHandler(Animation _animation)
		{
			_animation.enabled = false;
		}

		/// <summary>
		/// Passed to AndDo by Resume to re-enable each Animation found.
		/// </summary>
		private static void OnCompleteEventHandlerActivate(Animation _animation)
		{
			_animation.enabled = true;
		}
	}
}
