/*
 * Extension helpers that position, animate and make interactive any IOverlay, plus two small
 * geometry utilities. Each alignment helper works out a target x or y from the YScreen dimensions
 * and the overlay's Size, then routes it through MoveTo. MoveTo either sets the position at once
 * or builds an iTween argument table. The arithmetic treats y = 0 as the top edge with y growing
 * downward: for example, BottomAlignWithScreen uses screen height minus overlay height. The input
 * helpers switch BoxColliders on and off or attach click and drag listeners, and every method
 * returns the same overlay so that calls can be chained.
 */
using System;
using System.Collections;
using JetBrains.Annotations;
using Dalvitro.Unity.Behaviours;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;
using Lanrimex.Unity.Core;
using UnityEngine;
using EaseType = iTween.EaseType;
using LoopType = iTween.LoopType;

namespace Dalvitro.Unity.Ui.Orthographic
{
    public static class OverlayExtensions
    {
        [NotNull]
        public static IOverlay BottomAlignWithScreen([NotNull] this IOverlay instance,
            float? delay = null, 
            EaseType easeType = EaseType.linear, 
            float? time = null,
            float margin = 0,
            string name = null, 
            LoopType loop = LoopType.none, 
            Action onComplete = null)
        {
            // The overlay's top lands at screen height minus its own height minus margin. For
            // example, 768 - 100 - 10 gives 658.
            return instance.MoveTo(
                delay: delay,
                easeType: easeType,
                time: time,
                y: YScreen.height - instance.Size.Height - margin,
                name: name,
                loop: loop,
                onComplete: onComplete);
        }

        [NotNull]
        public static IOverlay CentreHorizontallyInParent([NotNull] this IOverlay instance)
        {
            var parent = instance.Parent as IOverlay;

            // An overlay whose parent is null or not an IOverlay is returned unchanged.
            if (parent == null) return instance;

            var parentSize = parent.Size;
            // For example, a parent 400 wide and a child 100 wide give x = 150. Local y and z are
            // kept.
            var x = (parentSize.Width - instance.Size.Width) / 2;

            instance.LocalPosition = new Vector3(x, instance.LocalY, instance.LocalZ);
            return instance;
        }

        [NotNull]
        public static IOverlay CentreHorizontallyOnScreen([NotNull] this IOverlay instance,
            float? delay = null,
            EaseType easeType = EaseType.linear,
            float? time = null, 
            string name = null)
        {
            var screenWidth = YScreen.width;
            // For example, a 1024-wide screen and a 200-wide overlay give x = 412. The move is
            // tweened only when a delay or time is given.
            var x = (screenWidth - instance.Size.Width) / 2;

            return instance.MoveTo(
                delay: delay,
                easeType: easeType,
                time: time,
                x: x,
                name: name);
        }

        [NotNull]
        public static IOverlay CentreInParent([NotNull] this IOverlay instance)
        {
            // A parent that is not an overlay has no Size, so its local scale stands in as the
            // size. Parent must be non-null here.
            var parentSize = instance.Parent is IOverlay ? ((IOverlay) instance.Parent).Size : new Size(instance.Parent.LocalScale.x, instance.Parent.LocalScale.y);

            // For example, a 400x300 parent and a 100x100 child give a local position of (150,
            // 100).
            var position = (parentSize - instance.Size) / 2;

            instance.LocalPosition = new Vector3(position.Width, position.Height, instance.Z);
            return instance;
        }

        [NotNull]
        public static IOverlay CentreVerticallyOnScreen([NotNull] this IOverlay instance,
            float? delay = null,
            EaseType easeType = EaseType.linear,
            float? time = null,
            string name= null)
        {
            var screenHeight = YScreen.height;        
            var y = (screenHeight - instance.Size.Height) / 2;

            return instance.MoveTo(
                delay: delay,
                easeType: easeType,
                time: time,
                y: y,
                name: name);
        }

        [NotNull]
        public static IOverlay DisableInput([NotNull] this IOverlay instance, float? duration = null)
        {
            if (!instance.StillExists) return instance;
            // Passing true also reaches inactive children, so colliders on hidden parts are
            // disabled too.
            instance.GameObject.GetComponentsInChildren<BoxCollider>(true).ForEach(bc => bc.enabled = false);
            if (!duration.HasValue)
                return instance;

            // Giving a duration turns this into a timed lock. For example, DisableInput(0.5f)
            // schedules the colliders to be re-enabled after 0.5 seconds.
            instance.EnableInput(duration);
            return instance;
        }

        [NotNull]
        public static IOverlay EnableInput([NotNull] this IOverlay instance, float? delay = null)
        {
            // A null delay becomes 0. The re-enable always runs through Wait, and the existence
            // check sits inside the callback because the overlay may be destroyed while waiting.
            Wait.For(delay ?? 0f).Then(() =>
            {
                // NOTE: Extension methods do not stop a method being called if this is ever false
                if (!instance.StillExists) return;
                instance.GameObject.GetComponentsInChildren<BoxCollider>(true).ForEach(bc => bc.enabled = true);
            });
            return instance;
        }

        [NotNull]
        public static IOverlay LeftAlignWithScreen([NotNull] this IOverlay instance,
            float? delay = null,
            EaseType easeType = EaseType.linear,
            float? time = null,
            float margin = 0,
            string name = null,
            LoopType loop = LoopType.none,
            Action onComplete = null)
        {
            // Places the overlay's left edge margin pixels from the screen's left edge.
            return instance.MoveTo(
                delay: delay,
                easeType: easeType,
                time: time,
                x: 0 + margin,
                name: name,
                loop: loop,
                onComplete: onComplete);
        }

        [NotNull]
        public static IOverlay MakeClickable([NotNull] this IOverlay instance, [NotNull] Action onClick)
        {
            if (instance is NullInstance) return instance;
            // A collider is added only when none exists, so calling this again does not stack
            // colliders.
            if (instance.GameObject.GetComponent<BoxCollider>() == null)
            {
                instance.AddComponent<BoxCollider>();
            }

            // The handler ignores both listener arguments. The overload below passes the position
            // on instead.
            instance.AddClickListener((i, p) => onClick());

            return instance;
        }

        [NotNull]
        public static IOverlay MakeClickable([NotNull] this IOverlay instance, [NotNull] Action<Vector3> onClick)
        {
            if (instance is NullInstance) return instance;
            if (instance.GameObject.GetComponent<BoxCollider>() == null)
            {
                instance.AddComponent<BoxCollider>();
            }

            instance.AddClickListener((i, p) => onClick(p));

            return instance;
        }

        [NotNull]
        public static IOverlay MakeClickableWithAnimation([NotNull] this IOverlay instance, [NotNull] Action onClick)
        {
            return instance.MakeClickable(onClick);
        }

        [NotNull]
        public static IOverlay MakeDraggable([NotNull] this IOverlay instance, [CanBeNull] Action<Vector3> onStarted = null, [CanBeNull] Action<Vector3> onDragging = null, [CanBeNull] Action<Vector3> onEnded = null, [CanBeNull] Action<Vector3> onClicked = null)
        {
            if (instance.GameObject.GetComponent<BoxCollider>() == null)
            {
                instance.AddComponent<BoxCollider>();
            }
            // The moved flag is shared by the closures of this one subscriber. It records whether
            // any move happened between press and release, and it is reset on every release.
            var moved = false;
            // Each call adds another InputSubscriber component to the object.
            var sub = instance.AddComponent<InputSubscriber>();
            if (onStarted != null)
                sub.InputStarted += onStarted;
            if (onDragging != null)
                sub.InputMoved += v =>
                {
                    moved = true;
                    onDragging(v);
                };
            // The release handler is attached only when onEnded is given, so onClicked fires only
            // if onEnded is also supplied.
            if (onEnded != null)
                sub.InputEnded += v =>
                {
                    // A release with no move counts as a click. For example, pressing and lifting
                    // without dragging calls onClicked rather than onEnded.
                    if (!moved)
                    {
                        moved = false;
                        if (onClicked != null)
                            onClicked(v);
                    }
                    else
                    {
                        moved = false;
                        onEnded(v);
                    }
                };

            return instance;
        }

        [NotNull]
        public static IOverlay MoveOffScreenBot([NotNull] this IOverlay instance, 
            float? delay = null, 
            EaseType easeType = EaseType.linear, 
            float? time = null, 
            string name = null, 
            LoopType loop = LoopType.none, 
            Action onComplete = null)
        {
            // Puts the overlay's top at the screen's bottom edge, just out of view.
            return instance.MoveTo(
                delay: delay,
                easeType: easeType,
                time: time,
                y: YScreen.height,
                name: name,
                loop: loop,
                onComplete: onComplete);
        }

        [NotNull]
        public static IOverlay MoveOffScreenLeft([NotNull] this IOverlay instance, 
            float? delay = null, 
            EaseType easeType = EaseType.linear, 
            float? time = null, 
            string name = null, 
            LoopType loop = LoopType.none)
        {
            // Puts the overlay's right edge at x = 0, just past the left side of the screen.
            return instance.MoveTo(
                delay: delay,
                easeType: easeType,
                time: time,
                x: 0 - instance.Size.Width,
                name: name,
                loop: loop);
        }

        [NotNull]
        public static IOverlay MoveOffScreenRight([NotNull] this IOverlay instance, 
            float? delay = null, 
            EaseType easeType = EaseType.linear, 
            float? time = null, 
            string name = null, 
            LoopType loop = LoopType.none, 
            Action onComplete = null)
        {
            // Puts the overlay's left edge at the screen width, just past the right side.
            return instance.MoveTo(
                delay: delay,
                easeType: easeType,
                time: time,
                x: YScreen.width,
                name: name,
                loop: loop,
                onComplete: onComplete);
        }

        [NotNull]
        public static IOverlay MoveOffScreenTop([NotNull] this IOverlay instance, 
            float? delay = null, 
            EaseType easeType = EaseType.linear, 
            float? time = null, 
            string name = null, 
            LoopType loop = LoopType.none, 
            Action onComplete = null)
        {
            // Puts the overlay's bottom edge at y = 0, just above the top of the screen.
            return instance.MoveTo(
                delay: delay,
                easeType: easeType,
                time: time,
                y: 0 - instance.Size.Height,
                name: name,
                loop: loop,
                onComplete: onComplete);
        }

        [NotNull]
        public static IOverlay MoveTo(
            [NotNull] this IOverlay instance,
            float? delay = null,
            EaseType easeType = EaseType.linear,
            bool? isLocal = null,
            Vector2? position = null,
            float? time = null,
            float? x = null,
            float? y = null,
            string name = null,
            LoopType loop = LoopType.none,
            Action onComplete = null,
            Action onStart = null)
        {
            if (!instance.StillExists) return instance;

            var go = instance.GameObject;

            // With neither a delay nor a time, nothing is animated and the position is set at
            // once. The x and y values are applied after position, so they override its matching
            // components.
            if (delay == null && time == null)
            {
                if (position != null)
                    instance.Position = new Vector3(position.Value.x, position.Value.y);
                if (x != null)
                    instance.SetPositionX(x.Value);
                if (y != null)
                    instance.SetPositionY(y.Value);
                return instance;
            }

            // Optional keys are added only when a value is given, so anything absent falls back to
            // iTween's defaults.
            var itweenargs = new Hashtable();
            if (delay != null)
                itweenargs.Add("delay", delay.Value);

            itweenargs.Add("easetype", easeType);

            if (isLocal != null)
                itweenargs.Add("islocal", isLocal.Value);

            itweenargs.Add("looptype", loop);

            if (!name.IsNullOrEmpty())
                itweenargs.Add("name", name);

            if (position != null)
                itweenargs.Add("Position", new Vector3(position.Value.x, position.Value.y));

            if (time != null)
                itweenargs.Add("time", time.Value);

            if (x != null)
                itweenargs.Add("x", x.Value);

            if (y != null)
                itweenargs.Add("y", y.Value);

            // The callbacks are written into the argument table before iTween.MoveTo reads it, so
            // they must be registered first.
            iTweenCallbackBehaviour.AddOnStartCallBack(onStart, instance.GameObject, itweenargs);
            iTweenCallbackBehaviour.AddOnCompleteCallBack(onComplete, instance.GameObject, itweenargs);

            iTween.MoveTo(go, itweenargs);


            return instance;
        }

        [NotNull]
        public static IOverlay RightAlignWithScreen(this IOverlay instance,
            float? delay = null,
            EaseType easeType = EaseType.linear,
            bool? isLocal = null,
            float? time = null,
            float margin = 0,
            string name = null,
            LoopType loop = LoopType.none,
            Action onComplete = null)
        {
            return instance.MoveTo(
                    delay: delay,
                    easeType: easeType,
                    isLocal: isLocal,
                    time: time,
                    x: YScreen.Usable.Right - instance.Size.Width - margin,
                    name: name,
                    loop: loop,
                    onComplete: onComplete);
        }

        [NotNull]
        public static IOverlay StopBeingClickable([NotNull] this IOverlay instance)
        {
            if (!instance.StillExists) return instance;
            // The existence check comes first because a destroyed overlay has no components left
            // to remove.
            instance.RemoveInputSubscriber();
            return instance;
        }

        [NotNull]
        public static IOverlay StopBeingDraggable([NotNull] this IOverlay instance)
        {
            if (!instance.StillExists) return instance;
            instance.RemoveInputSubscriber();
            return instance;
        }

        [NotNull]
        public static Size TextureSize([NotNull] this Material material)
        {
            // Returns the main texture's size in pixels. The material must have a main texture.
            return new Size(material.mainTexture.width, material.mainTexture.height);
        }

        [NotNull]
        public static int[] WindCounterClockwise([NotNull] this int[] ints)
        {
            // Every three ints form one triangle, so a length that is not a multiple of 3 is
            // rejected before anything is written.
            if (ints.Length % 3 != 0)
                throw new InvalidOperationException("The int array must contain a multiple of 3 integers.");

            // A new array is filled and returned, leaving the input untouched. An empty input
            // gives an empty array.
            var triangle = new int[ints.Length];
            for (var i = 0; i < ints.Length; i += 3)
            {
                // Swapping each triangle's first and last index reverses its winding. For example,
                // [0,1,2,3,4,5] becomes [2,1,0,5,4,3].
                triangle[i] = ints[i + 2];
                triangle[i + 1] = ints[i + 1];
                triangle[i + 2] = ints[i];
            }

            return triangle;
        }
    }
}
