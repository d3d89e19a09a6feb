/*
 * Extension methods on IInstance that drive iTween tweens, plus a few direct property changes, on
 * the instance's GameObject. Most methods build a Hashtable of iTween options and add a key only
 * when its argument is supplied, so iTween's own default applies otherwise. Then they call the
 * matching iTween function on instance.GameObject. Start and complete actions go through
 * iTweenCallbackBehaviour, which receives the action, the GameObject and the same hash before the
 * tween is created. ColourTo, FadeTo and MoveTo set the end state at once instead of tweening when
 * given no timing. Every method returns the same instance so calls can be chained.
 */
using System;
using System.Collections;
using Dalvitro.Unity.Behaviours;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Animation = UnityEngine.Animation;

namespace Dalvitro.Unity.Extensions
{
    // http://itween.pixelplacement.com/documentation.php
	public static class InstanceExtensionsFor_iTween
	{
        /// <summary>
        /// Tweens the Renderer material colour toward color. It falls back to an instant assignment
        /// only when both delay and time are null; a delay of 0 still creates a tween.
        /// </summary>
        public static IInstance ColourTo(this IInstance instance,Color color,float? delay=null,iTween.EaseType easeType=iTween.EaseType.easeOutExpo,iTween.LoopType loop=iTween.LoopType.none,string name=null,string namedColorValue=null,float? time=null)
        {
            // The instant path reads the Renderer with GetComponent, so it needs a Renderer on the
            // GameObject.
            if(!delay.HasValue && !time.HasValue)
            {
                instance.GameObject.GetComponent<Renderer>().material.color = color;
                return instance;
            }
            Hashtable hash = new Hashtable();
            hash.Add("color", color);
            if(delay.HasValue) hash.Add("delay",delay.Value);
            hash.Add("easetype", easeType);
            // looptype is left out for LoopType.none, so iTween uses its own default.
            if(loop!=iTween.LoopType.none) hash.Add("looptype", loop);
            if(!name.IsNullOrEmpty()) hash.Add("name",name);
            if(!namedColorValue.IsNullOrEmpty()) hash.Add("NamedColorValue",namedColorValue);
            if(time.HasValue) hash.Add("time",time.Value);
            iTween.ColorTo(instance.GameObject,hash);

            return instance;
        }

        /// <summary>
        /// Starts a fade from alpha to the object's current alpha. Unlike FadeTo, it has no
        /// existence guard and no instant path, and it always passes includechildren and looptype.
        /// </summary>
        public static IInstance FadeFrom(this IInstance instance, float? alpha=null, float? delay=null,iTween.EaseType easeType=iTween.EaseType.easeOutExpo, bool includeChildren=true, iTween.LoopType loopType=iTween.LoopType.none,float? time=null, Action onStart=null, Action onComplete=null)
        {
            GameObject go = instance.GameObject;
            Hashtable hash = new Hashtable();
            if(alpha.HasValue) hash.Add("alpha", alpha.Value);
            if(delay.HasValue) hash.Add("delay", delay.Value);
            hash.Add("easetype", easeType);
            hash.Add("includechildren", includeChildren);
            hash.Add("looptype", loopType);
            if(time.HasValue) hash.Add("time", time.Value);

            // Callbacks are registered before iTween.FadeFrom runs, so the hash already holds any
            // callback entries when the tween reads it.
            iTweenCallbackBehaviour.AddOnStartCallBack(onStart,instance.GameObject,hash);
            iTweenCallbackBehaviour.AddOnCompleteCallBack(onComplete,instance.GameObject,hash);

            iTween.FadeFrom(go, hash);

            return instance;
        }

        /// <summary>
        /// Fades toward alpha. If from is given, the alpha is first set to from so the fade starts
        /// there. If the instance is a NullInstance, null, or no longer exists, the call does
        /// nothing and returns the argument unchanged.
        /// </summary>
        public static IInstance FadeTo(this IInstance instance,float? alpha=null,float? delay=null, iTween.EaseType easeType=iTween.EaseType.easeOutExpo,float? from=null, bool includeChildren=true, iTween.LoopType loopType=iTween.LoopType.none, string name =null, float? time =null, Action onStart=null, Action onComplete=null, bool ignoreTimeScale=false)
        {
			// The NullInstance check comes first; a null reference fails the is test and is caught
			// by the null check that follows.
			if(instance is NullInstance) return instance;

            if(instance==null || instance.StillExists==false)
            {
                return instance;
            }

            GameObject go = instance.GameObject;

            // Null and zero are both treated as no timing, unlike ColourTo and MoveTo. For
            // example, delay 0 and time null call SetAlpha(alpha) directly, ignore from, and never
            // register onStart or onComplete.
            if((delay==null || delay==0f) && (time==null || time==0f))
            {
                if(alpha.HasValue) instance.SetAlpha(alpha.Value);
                return instance;
            }

            // from is applied immediately, even when a delay is set, so the object sits at from
            // alpha during the delay.
            if(from.HasValue) instance.SetAlpha(from.Value);

            Hashtable hash = new Hashtable();
            if(alpha.HasValue) hash.Add("alpha",alpha.Value);
            if(delay.HasValue) hash.Add("delay",delay.Value);
            hash.Add("easetype",easeType);
            hash.Add("includechildren",includeChildren);
            hash.Add("looptype",loopType);
            if(name.IsNullOrEmpty()==false) hash.Add("name",name);
            if(time.HasValue) hash.Add("time",time.Value);
            if(ignoreTimeScale) hash.Add("ignoretimescale",true);

            iTweenCallbackBehaviour.AddOnStartCallBack(onStart,instance.GameObject,hash);
            iTweenCallbackBehaviour.AddOnCompleteCallBack(onComplete,instance.GameObject,hash);

            iTween.FadeTo(go,hash);

            return instance;
        }
	
        /// <summary>
        /// Moves the object by the given offsets, or along the given path, using iTween.MoveAdd. It
        /// always tweens, with no instant path.
        /// </summary>
        public static IInstance MoveAdd(this IInstance instance,float? delay = null, iTween.EaseType easeType = iTween.EaseType.easeOutExpo, bool isLocal = true, Vector3[] path = null, Vector3? position = null, float? time = null, float? x = null, float? y = null, float? z = null, iTween.LoopType loop = iTween.LoopType.none, Action onComplete = null, bool ignoreTimeScale = false)
        {
            Hashtable hash = new Hashtable();

            if (delay.HasValue) hash.Add("delay",delay.Value);
            hash.Add("easetype",easeType);
            // The bool maps to Space.Self when true and Space.World when false; looptype is added
            // even when it is none.
            hash.Add("space", isLocal ? Space.Self : Space.World);
            hash.Add("looptype",loop);
            if (path != null) hash.Add("path",path);
            if (position.HasValue) hash.Add("Position", position.Value);
            if (time.HasValue) hash.Add("time", time.Value);
            if (x.HasValue) hash.Add("x", x.Value);
            if (y.HasValue) hash.Add("y", y.Value);
            if (z.HasValue) hash.Add("z", z.Value);
            if (ignoreTimeScale) hash.Add("ignoretimescale", true);

            iTweenCallbackBehaviour.AddOnCompleteCallBack(onComplete,instance.GameObject,hash);

            iTween.MoveAdd(instance.GameObject, hash);

            return instance;
        }

        /// <summary>
        /// Moves the object by the given x, y and z offsets in the given space, and always sends
        /// the space and looptype keys.
        /// </summary>
        public static IInstance MoveBy(this IInstance instance,float? delay = null, iTween.EaseType easeType = iTween.EaseType.easeOutExpo, iTween.LoopType loop = iTween.LoopType.none, string name = null, Space space = Space.Self,float? time = null, float? x = null, float? y = null, float? z = null, Action onComplete = null)
        {
			Hashtable hash = new Hashtable();

			if (delay.HasValue) hash.Add("delay",delay.Value);
			hash.Add("easetype",easeType);
			hash.Add("looptype",loop);
			if (!name.IsNullOrEmpty()) hash.Add("name",name);
			if (time.HasValue) hash.Add("time", time.Value);
			if (x.HasValue) hash.Add("x", x.Value);
			if (y.HasValue) hash.Add("y", y.Value);
			if (z.HasValue) hash.Add("z", z.Value);
            hash.Add("space",space);

            iTweenCallbackBehaviour.AddOnCompleteCallBack(onComplete,instance.GameObject,hash);

            iTween.MoveBy(instance.GameObject, hash);

            return instance;
        }

        /// <summary>
        /// Uses the same option set as MoveBy, but iTween.MoveFrom animates from the given values
        /// back to the current position.
        /// </summary>
        public static IInstance MoveFrom(this IInstance instance,float? delay = null, iTween.EaseType easeType = iTween.EaseType.easeOutExpo, iTween.LoopType loop = iTween.LoopType.none, string name = null, Space space = Space.Self,float? time = null, float? x = null, float? y = null, float? z = null, Action onComplete = null)
        {
			Hashtable hash = new Hashtable();

            if (delay.HasValue) hash.Add("delay", delay.Value);
			hash.Add("easetype",easeType);
			hash.Add("looptype",loop);
			if (!name.IsNullOrEmpty()) hash.Add("name",name);
			if (time.HasValue) hash.Add("time", time.Value);
			if (x.HasValue) hash.Add("x", x.Value);
			if (y.HasValue) hash.Add("y", y.Value);
			if (z.HasValue) hash.Add("z", z.Value);
            hash.Add("space",space);

            iTweenCallbackBehaviour.AddOnCompleteCallBack(onComplete,instance.GameObject,hash);

            iTween.MoveFrom(instance.GameObject, hash);

            return instance;
        }

        /// <summary>
        /// Does not use iTween: it adds a MoveOffScreen component and copies the speeds and
        /// off-screen flags into it. All speeds default to 0.
        /// </summary>
        public static IInstance MoveOffScreen(this IInstance instance, float xSpeed=0f, float ySpeed=0f, float zSpeed=0f,bool destroy=false,bool disable=false)
        {
            // AddComponent adds a new component on every call, so repeated calls stack several
            // MoveOffScreen components on one GameObject.
            MoveOffScreen move = instance.GameObject.AddComponent<MoveOffScreen>();
            move.DestroyWhenOffScreen = destroy;
            move.DisableWhenOffScreen = disable;
            move.XSpeed = xSpeed;
            move.YSpeed = ySpeed;
            move.ZSpeed = zSpeed;
            return instance;
        }

        /// <summary>
        /// Moves to a position, a path, or single axes. When both delay and time are null it
        /// assigns the values at once. Otherwise it builds an iTween.MoveTo hash with the start and
        /// complete callbacks.
        /// </summary>
        public static IInstance MoveTo(this IInstance instance, float? delay=null, iTween.EaseType easeType=iTween.EaseType.easeOutExpo, bool? isLocal=null, Vector3[] path=null, Vector3? position=null, float? time=null, float? x=null, float? y=null, float? z=null, string name =null, iTween.LoopType loop=iTween.LoopType.none, Action onComplete=null, Action onStart=null)
        {
			if(instance is NullInstance) return instance;

            // Only null counts as no timing here, so delay 0 with time null still tweens.
            if(delay==null && time==null)
            {
                if(position.HasValue)
                {
                    // isLocal of null or false both select world coordinates; only true selects
                    // local.
                    if(isLocal!=true)
                    {
                        instance.Position = position.Value;
                    }
                    else
                    {
                        instance.LocalPosition = position.Value;
                    }
                }
                
                // Axis values are applied after position, so they override it. For example,
                // position (1,2,3) with x 5 and isLocal null leaves the object at world (5,2,3).
                if(x.HasValue)
                {
                    if(isLocal!=true)
                    {
                        instance.X = x.Value;
                    }
                    else
                    {
                        instance.LocalX = x.Value;
                    }
                }

                if(y.HasValue)
                {
                    if(isLocal!=true)
                    {
                        instance.Y = y.Value;
                    }
                    else
                    {
                        instance.LocalY = y.Value;
                    }
                }

                if(z.HasValue)
                {
                    if(isLocal!=true)
                    {
                        instance.Z = z.Value;
                    }
                    else
                    {
                        instance.LocalZ = z.Value;
                    }
                }

                return instance;
            }

            // On the tween path, a path and a position can both be added to the same hash.
            Hashtable hash = new Hashtable();

			if (delay.HasValue) hash.Add("delay", delay.Value);
			hash.Add("easetype", easeType);
			// islocal is sent only when the caller chose a value, so null leaves the choice to
			// iTween.
			if (isLocal != null) hash.Add("islocal", isLocal.Value);
			hash.Add("looptype", loop);
			if (!name.IsNullOrEmpty()) hash.Add("name",name);
			if (path != null) hash.Add("path", path);
			if (position != null) hash.Add("Position", position.Value);
			if (time.HasValue) hash.Add("time", time.Value);
			if (x.HasValue) hash.Add("x", x.Value);
			if (y.HasValue) hash.Add("y", y.Value);
			if (z.HasValue) hash.Add("z", z.Value);

            iTweenCallbackBehaviour.AddOnStartCallBack(onStart,instance.GameObject,hash);
            iTweenCallbackBehaviour.AddOnCompleteCallBack(onComplete,instance.GameObject,hash);

            iTween.MoveTo(instance.GameObject, hash);

            return instance;
        }

        /// <summary>
        /// Records the current world position, shifts X by offsetX, then tweens back to the
        /// recorded position. For example, X 10 with offsetX 4 jumps to 14 and eases back to 10.
        /// </summary>
        public static IInstance OffsetThenMoveBackToX(this IInstance instance, float offsetX, float? delay = null, float? time = null,iTween.EaseType easeType=iTween.EaseType.easeOutExpo,string name =null, Action onComplete=null)
        {
            Vector3 oldPosition = instance.Position;
            instance.X += offsetX;

            // isLocal is not passed, so with both delay and time null MoveTo sets the world
            // Position straight back and the offset is never visible.
            return instance.MoveTo(delay:delay,easeType:easeType,position:oldPosition,time:time,name:name,onComplete:onComplete);
        }

        /// <summary>
        /// Works like OffsetThenMoveBackToX, applied to the Y axis.
        /// </summary>
        public static IInstance OffsetThenMoveBackToY(this IInstance instance, float offsetY, float? delay = null, float? time = null,iTween.EaseType easeType=iTween.EaseType.easeOutExpo,string name =null, Action onComplete=null)
        {
            Vector3 oldPosition = instance.Position;
            instance.Y += offsetY;
            
            return instance.MoveTo(delay:delay,easeType:easeType,position:oldPosition,time:time,name:name,onComplete:onComplete);
        }
        
		/// <summary>
		/// Pauses iTween tweens and disables legacy Animation components. includeChildren selects
		/// the object alone or its whole hierarchy for both.
		/// </summary>
		public static IInstance PauseAnimation(this IInstance instance, bool includeChildren=false)
		{
            if(instance==null || instance.StillExists==false)
            {
                return instance;
            }

			GameObject go = instance.GameObject;
			
			// iTween.Pause receives the same includeChildren flag, so tweens and Animations are
			// paused over the same range of objects.
			iTween.Pause(go, includeChildren);

            if (includeChildren)
            {
                // Unity's GetComponentsInChildren also returns the GameObject's own component, so
                // the root Animation is covered too.
                foreach (Animation animation in go.GetComponentsInChildren<Animation>())
                {
                    animation.enabled = false;
                }
            }
            else
            {
                Animation animation = go.GetComponent<Animation>();

                if (animation != null)
                {
                    animation.enabled = false;
                }
            }

			return instance;
		}

        /// <summary>
        /// Punches the position by the given amounts. The bool loop only adds the string value
        /// "loop" for looptype; false leaves the key out.
        /// </summary>
        public static IInstance PunchPosition(this IInstance instance, float? delay = null, bool loop = false, float? time = null, float? x = null, float? y = null, float? z = null, Action onComplete = null)
        {
            GameObject go = instance.GameObject;
            Hashtable hash = new Hashtable();

            if (delay.HasValue) hash.Add("delay", delay.Value);
            // looptype is a string here, while the other tween methods pass an iTween.LoopType
            // value.
            if (loop) hash.Add("looptype", "loop");
            if (time.HasValue) hash.Add("time", time.Value);
            if (x.HasValue) hash.Add("x", x.Value);
            if (y.HasValue) hash.Add("y", y.Value);
            if (z.HasValue) hash.Add("z", z.Value);

            iTweenCallbackBehaviour.AddOnCompleteCallBack(onComplete, go, hash);

            iTween.PunchPosition(go, hash);

            return instance;
        }
        
		/// <summary>
		/// Mirrors PauseAnimation: it resumes iTween tweens and re-enables Animation components
		/// over the same range.
		/// </summary>
		public static IInstance ResumeAnimation(this IInstance instance, bool includeChildren=false)
		{
            if(instance==null || instance.StillExists==false)
            {
                return instance;
            }

			GameObject go = instance.GameObject;

			// Re-enabling is unconditional, so an Animation that was disabled before the pause is
			// enabled as well.
			iTween.Resume(go, includeChildren);

            if (includeChildren)
            {
                foreach (Animation animation in go.GetComponentsInChildren<Animation>())
                {
                    animation.enabled = true;
                }
            }
            else
            {
                Animation animation = go.GetComponent<Animation>();

                if (animation != null)
                {
                    animation.enabled = true;
                }
            }
			
			return instance;
		}
	
        /// <summary>
        /// Adds rotation by the given angles in the given space. It omits looptype when it is none,
        /// unlike MoveAdd.
        /// </summary>
        public static IInstance RotateAdd(this IInstance instance,float? delay = null,float? time = null, string name = null, iTween.EaseType easeType = iTween.EaseType.easeOutExpo, iTween.LoopType loop = iTween.LoopType.none,  Space space = Space.Self,float? x = null, float? y = null, float? z = null, Action onComplete = null)
        {
            Hashtable hash = new Hashtable();

            if(delay.HasValue) hash.Add("delay",delay.Value);
            hash.Add("easetype",easeType);
            if(loop!=iTween.LoopType.none) hash.Add("looptype",loop);
            if (!name.IsNullOrEmpty()) hash.Add("name",name);
            if(time.HasValue) hash.Add("time",time.Value);
            if (x.HasValue) hash.Add("x", x.Value);
            if (y.HasValue) hash.Add("y", y.Value);
            if (z.HasValue) hash.Add("z", z.Value);
            hash.Add("space",space);

            iTweenCallbackBehaviour.AddOnCompleteCallBack(onComplete,instance.GameObject,hash);

            iTween.RotateAdd(instance.GameObject,hash);

            return instance;
        }

        /// <summary>
        /// Rotates by the given amounts with iTween.RotateBy. It sends no space key, so iTween's
        /// default space applies.
        /// </summary>
        public static IInstance RotateBy(this IInstance instance, float? delay = null, iTween.EaseType easeType = iTween.EaseType.easeOutExpo, iTween.LoopType loop = iTween.LoopType.none, float? time = null, string name = null, float? x = null, float? y = null, float? z = null, Action onComplete = null)
        {
            GameObject go = instance.GameObject;
            Hashtable hash = new Hashtable();

            if (delay.HasValue) hash.Add("delay",delay.Value);
            hash.Add("easetype",easeType);
            if (loop!=iTween.LoopType.none) hash.Add("looptype",loop);
            if (!name.IsNullOrEmpty()) hash.Add("name",name);
            if (time!=null) hash.Add("time",time.Value);
            if (x!=null) hash.Add("x", x.Value);
            if (y!=null) hash.Add("y", y.Value);
            if (z!=null) hash.Add("z", z.Value);

            iTweenCallbackBehaviour.AddOnCompleteCallBack(onComplete,go,hash);

            iTween.RotateBy(go, hash);

            return instance;
        }

        /// <summary>
        /// Rotates from the given angles back to the current rotation. It takes no loop or callback
        /// arguments and registers no callbacks.
        /// </summary>
        public static IInstance RotateFrom(this IInstance instance,float? delay=null,iTween.EaseType? easeType=null,float? time=null,string name =null,float? x = null, float? y = null, float? z = null)
        {
            Hashtable hash = new Hashtable();

            if (delay.HasValue) hash.Add("delay", delay.Value);
            // easeType is nullable here, so with no argument no easetype key is sent and iTween's
            // default ease applies, unlike the other methods that default to easeOutExpo.
            if (easeType != null) hash.Add("easetype", easeType);
            if (!name.IsNullOrEmpty()) hash.Add("name",name);
            if (time.HasValue) hash.Add("time", time.Value);
            if (x.HasValue) hash.Add("x", x.Value);
            if (y.HasValue) hash.Add("y", y.Value);
            if (z.HasValue) hash.Add("z", z.Value);

            iTween.RotateFrom(instance.GameObject, hash);

            return instance;
        }

        /// <summary>
        /// Rotates to the given angles, optionally in local space, with an optional completion
        /// action.
        /// </summary>
        public static IInstance RotateTo(this IInstance instance,float? delay=null, iTween.EaseType easeType=iTween.EaseType.easeOutExpo, bool? isLocal=null, iTween.LoopType loop=iTween.LoopType.none,float? time=null, string name =null, float? x=null, float? y=null, float? z=null, Action onComplete=null)
        {
            GameObject go = instance.GameObject;
            Hashtable hash = new Hashtable();

            // A delay that RoughlyEquals(0f, 3) reports as zero is left out, the same as a missing
            // delay.
            if (delay.HasValue && !delay.Value.RoughlyEquals(0f, 3)) hash.Add("delay", delay.Value);
            hash.Add("easetype", easeType);
            if (isLocal.HasValue) hash.Add("islocal", isLocal);
            if (loop!=iTween.LoopType.none) hash.Add("looptype", loop);
            if (!name.IsNullOrEmpty()) hash.Add("name",name);
            if (time.HasValue) hash.Add("time", time.Value);
            if (x.HasValue) hash.Add("x", x.Value);
            if (y.HasValue) hash.Add("y", y.Value);
            if (z.HasValue) hash.Add("z", z.Value);

            iTweenCallbackBehaviour.AddOnCompleteCallBack(onComplete,go,hash);

            iTween.RotateTo(go, hash);

            return instance;
        }

        /// <summary>
        /// Scales from the given scale back to the current scale, with easing and a completion
        /// action.
        /// </summary>
        public static IInstance ScaleFrom(this IInstance instance, float? delay = null, Vector3? scale = null, float? time = null, iTween.EaseType easeType = iTween.EaseType.easeOutExpo, Action onComplete = null)
        {
            Hashtable hash = new Hashtable();

            if (delay.HasValue) hash.Add("delay", delay.Value);
            hash.Add("easetype", easeType);
            if (scale != null) hash.Add("scale", scale.Value);
            if (time.HasValue) hash.Add("time", time.Value);

            iTweenCallbackBehaviour.AddOnCompleteCallBack(onComplete, instance.GameObject, hash);

            iTween.ScaleFrom(instance.GameObject, hash);

            return instance;
        }

        /// <summary>
        /// Scales to the given scale. looptype is sent only when it is not none.
        /// </summary>
        public static IInstance ScaleTo(this IInstance instance, float? delay = null, Vector3? scale = null, float? time = null, iTween.EaseType easeType = iTween.EaseType.easeOutExpo, iTween.LoopType loop = iTween.LoopType.none,Action onComplete = null)
        {
            Hashtable hash = new Hashtable();

            if (delay.HasValue) hash.Add("delay", delay.Value);
            hash.Add("easetype", easeType);
            if (scale != null) hash.Add("scale", scale.Value);
            if (time.HasValue) hash.Add("time", time.Value);
            if (loop!=iTween.LoopType.none) hash.Add("looptype", loop);

            iTweenCallbackBehaviour.AddOnCompleteCallBack(onComplete, instance.GameObject, hash);
          
            iTween.ScaleTo(instance.GameObject, hash);

            return instance;
        }

        /// <summary>
        /// Sets the alpha channel at once, with no tween, on the object alone or on it and every
        /// descendant.
        /// </summary>
        public static IInstance SetAlpha(this IInstance instance,float alpha, bool visitChildren = false)
        {
            if(instance is NullInstance) return instance;

            // For each object only the first matching component is changed, checked in the order
            // GUIText, Renderer, Light, so an object with a Renderer and a Light has only its
            // material changed.
            Action<GameObject> setAlpha = delegate(GameObject go){

                // Writes the material colour, built from the GUIText's own color with the new
                // alpha.
                if (go.GetComponent<GUIText>())
                {
                    go.GetComponent<GUIText>().material.color = go.GetComponent<GUIText>().color.SetA(alpha);
                    return;
                }

                if (go.GetComponent<Renderer>())
                {
                    var material = go.GetComponent<Renderer>().material;

                    // A material without a _Color property is left unchanged, and the Light check
                    // is still skipped because of the return below.
                    if(material.HasProperty("_Color"))
                    {
                        material.color = material.color.SetA(alpha);
                    }
                    return;
                }

                if (go.GetComponent<Light>())
                {
                    go.GetComponent<Light>().color = go.GetComponent<Light>().color.SetA(alpha);
                    return;
                }
            };

            if(visitChildren)
            {
                TraverseTree(instance.GameObject, setAlpha);
            }
            else
            {
                setAlpha(instance.GameObject);
            }

            return instance;
        }

        /// <summary>
        /// Applies action depth first: the parent first, then each child's subtree in transform
        /// order. The recursion depth equals the hierarchy depth.
        /// </summary>
        static void TraverseTree(GameObject go, Action<GameObject> action)
        {
            action(go);

            // Enumerating a Transform yields its direct children, including inactive ones.
            foreach (Transform child in go.transform)
            {
                TraverseTree(child.gameObject, action);
            }
        }

        /// <summary>
        /// Shakes the position by the given amounts, using the same option handling as
        /// PunchPosition.
        /// </summary>
        public static IInstance ShakePosition(this IInstance instance, float? delay = null, bool loop = false, float? time = null, float? x = null, float? y = null, float? z = null, Action onComplete = null)
        {
            GameObject go = instance.GameObject;
            Hashtable hash = new Hashtable();

            if (delay.HasValue) hash.Add("delay", delay.Value);
            if (loop) hash.Add("looptype", "loop");
            if (time.HasValue) hash.Add("time", time.Value);
            if (x.HasValue) hash.Add("x", x.Value);
            if (y.HasValue) hash.Add("y", y.Value);
            if (z.HasValue) hash.Add("z", z.Value);


            iTweenCallbackBehaviour.AddOnCompleteCallBack(onComplete, go, hash);

            iTween.ShakePosition(go, hash);

            return instance;
        }

        /// <summary>
        /// Stops all iTween tweens on the object, and on its children by default. It does nothing
        /// if the instance is null or no longer exists.
        /// </summary>
        public static IInstance StopAllTweens(this IInstance instance, bool includeChildren = true)
        {
            if(instance==null || instance.StillExists==false)
            {
                return instance;
            }

            iTween.Stop(instance.GameObject, includeChildren);
            return instance;
        }

        /// <summary>
        /// Stops tweens with the given name on this GameObject. It has no null or existence guard.
        /// </summary>
        public static IInstance StopByName(this IInstance instance, string name)
        {
            iTween.StopByName(instance.GameObject, name);
            return instance;
        }

        /// <summary>
        /// Tweens a float from from to to and reports each value through onUpdate with the
        /// instance. The tween calls its callbacks through a single
        /// iTweenValueToFloatCallbackBehaviour on the GameObject.
        /// </summary>
        public static IInstance ValueTo(this IInstance instance, float from, float to, Action<IInstance,float> onUpdate, Action onComplete=null, float? delay=null, float? time=null, string name=null, iTween.EaseType easeType=iTween.EaseType.easeOutExpo, Action onStart=null)
        {
            Hashtable hash = new Hashtable();

            if (delay.HasValue) hash.Add("delay", delay.Value);
            hash.Add("easetype", easeType);
            hash.Add("from", from);
            if (!name.IsNullOrEmpty()) hash.Add("name",name);
            // These are the names of methods that iTween calls by message on the target GameObject
            // at start, every update and completion.
            hash.Add("onstart", "iTween_OnStart");
            hash.Add("oncomplete", "iTween_OnComplete");
            hash.Add("onupdate", "iTween_OnUpdate");
            if (time.HasValue) hash.Add("time", time.Value);
            hash.Add("to", to);

            // Only one such component is kept per GameObject, so a later ValueTo on the same
            // object configures the existing component with its own callbacks.
            iTweenValueToFloatCallbackBehaviour component = instance.GameObject.GetComponent<iTweenValueToFloatCallbackBehaviour>();
            if(component==null)
            {
                component = instance.GameObject.AddComponent<iTweenValueToFloatCallbackBehaviour>();
            }
            else
            {
                // The flag is set only when an existing component is reused; a newly added one
                // keeps its default.
                component.DoNotDestroy = true;
            }

            // Configure runs before iTween.ValueTo, so the callbacks are in place before the tween
            // can send its first message.
            component.Configure(instance,onUpdate,onComplete,onStart);

            iTween.ValueTo(instance.GameObject, hash);

            return instance;
        }
    }
}
