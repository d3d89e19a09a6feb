/*
 * Positions, tweens and wires input on overlay nodes. Each screen-relative helper works out a
 * target x or y from ScreenMetrics and the overlay's size, then hands it to MoveTo. MoveTo either
 * sets the position at once or builds an iTween argument table with start and complete callbacks.
 * The input helpers switch every BoxCollider under the overlay, and EnableInput is scheduled
 * through Wait; MakeClickable and StopBeingClickable add and destroy the InputSubscriber that
 * raises clicks. In the arithmetic, a position is the overlay's top-left corner and y grows toward
 * the screen bottom.
 */
using System;
using System.Collections;
using Dalvitro.Unity.Behaviours;
using Dalvitro.Unity.Chains;
using UnityEngine;
using EaseType = iTween.EaseType;
using LoopType = iTween.LoopType;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Tween, layout and input helpers for overlays. Every helper returns the same overlay, so
    /// calls can be chained.
    /// </summary>
    public static class OverlayNodeHelpers
    {
        /// <summary>
        /// Moves only along y, so the bottom edge lands margin units above the screen bottom.
        /// </summary>
        public static IOverlayNode BottomAlignWithScreen(IOverlayNode overlay, float? delay = null, EaseType easeType = EaseType.linear, float? time = null,
            float margin = 0, string name = null, LoopType loop = LoopType.none, Action onComplete = null)
        {
            // The target y is the top edge. With ReferenceHeight 768, height 100 and margin 10,
            // the overlay moves to y = 658, so its bottom sits at 758.
            return MoveTo(overlay, delay, easeType, time: time, y: ScreenMetrics.ReferenceHeight - overlay.Size.Height - margin, name: name,
                loop: loop, onComplete: onComplete);
        }

        /// <summary>
        /// Only an overlay parent has a size; with any other parent, or none, nothing changes.
        /// </summary>
        public static IOverlayNode CentreHorizontallyInParent(IOverlayNode overlay)
        {
            var parent = overlay.Parent as IOverlayNode;
            if (parent == null)
            {
                return overlay;
            }
            // The overlay is centred in parent space and set at once, with no tween. A parent 400
            // wide and an overlay 100 wide give x = 150 on LocalPosition, and local y and z are
            // kept.
            var x = (parent.Size.Width - overlay.Size.Width) / 2;
            overlay.LocalPosition = new Vector3(x, overlay.LocalPosition.y, overlay.LocalPosition.z);
            return overlay;
        }

        public static IOverlayNode CentreHorizontallyOnScreen(IOverlayNode overlay, float? delay = null, EaseType easeType = EaseType.linear, float? time = null,
            string name = null)
        {
            // Only x moves. A reference width of 1024 and an overlay 224 wide give x = 400.
            var x = (ScreenMetrics.ReferenceWidth - overlay.Size.Width) / 2;
            return MoveTo(overlay, delay, easeType, time: time, x: x, name: name);
        }

        /// <summary>
        /// Colliders on inactive children are turned off too. With a duration, input comes back on
        /// after that many seconds; without one it stays off until EnableInput.
        /// </summary>
        public static IOverlayNode DisableInput(IOverlayNode overlay, float? duration = null)
        {
            // A destroyed overlay is returned untouched, so the chain can go on.
            if (!overlay.StillExists)
            {
                return overlay;
            }
            foreach (var collider in overlay.GameObject.GetComponentsInChildren<BoxCollider>(true))
            {
                collider.enabled = false;
            }
            if (!duration.HasValue)
            {
                return overlay;
            }
            // The duration becomes EnableInput's delay. The wait's handle is not kept, so a later
            // DisableInput does not stop that re-enable.
            EnableInput(overlay, duration);
            return overlay;
        }

        public static IOverlayNode EnableInput(IOverlayNode overlay, float? delay = null)
        {
            // Even with no delay, the work goes through Wait.For with zero seconds. The existence
            // check runs when the wait ends, because the overlay may have been destroyed in the
            // meantime.
            Wait.For(delay ?? 0f).Then(() =>
            {
                if (!overlay.StillExists)
                {
                    return;
                }
                foreach (var collider in overlay.GameObject.GetComponentsInChildren<BoxCollider>(true))
                {
                    collider.enabled = true;
                }
            });
            return overlay;
        }

        public static IOverlayNode LeftAlignWithScreen(IOverlayNode overlay, float? delay = null, EaseType easeType = EaseType.linear, float? time = null,
            float margin = 0, string name = null, LoopType loop = LoopType.none, Action onComplete = null)
        {
            // x equals the margin, so the left edge sits margin units in from the screen's left
            // side.
            return MoveTo(overlay, delay, easeType, time: time, x: 0 + margin, name: name, loop: loop,
                onComplete: onComplete);
        }

        /// <summary>
        /// A collider is added only when there is none; the click listener is added on every call.
        /// </summary>
        public static IOverlayNode MakeClickable(IOverlayNode overlay, Action onClick)
        {
            // The click point is dropped, so a parameterless handler can use the same path.
            return MakeClickable(overlay, point => onClick());
        }

        public static IOverlayNode MakeClickable(IOverlayNode overlay, Action<Vector3> onClick)
        {
            if (overlay.GameObject.GetComponent<BoxCollider>() == null)
            {
                overlay.AddComponent<BoxCollider>();
            }
            // The handler receives the Vector3 where input ended inside. StopBeingClickable
            // destroys this subscriber but leaves the collider in place.
            overlay.AddComponent<InputSubscriber>().InputEndedInside += onClick;
            return overlay;
        }

        public static IOverlayNode MakeClickableWithAnimation(IOverlayNode overlay, Action onClick)
        {
            return MakeClickable(overlay, onClick);
        }

        public static IOverlayNode MoveOffScreenBot(IOverlayNode overlay, float? delay = null, EaseType easeType = EaseType.linear, float? time = null,
            string name = null, LoopType loop = LoopType.none, Action onComplete = null)
        {
            // The top edge goes to y = ReferenceHeight, so the whole overlay ends below the view.
            return MoveTo(overlay, delay, easeType, time: time, y: ScreenMetrics.ReferenceHeight, name: name, loop: loop,
                onComplete: onComplete);
        }

        public static IOverlayNode MoveOffScreenLeft(IOverlayNode overlay, float? delay = null, EaseType easeType = EaseType.linear, float? time = null,
            string name = null, LoopType loop = LoopType.none)
        {
            // x = -width puts the right edge at 0. This move takes no onComplete.
            return MoveTo(overlay, delay, easeType, time: time, x: 0 - overlay.Size.Width, name: name, loop: loop);
        }

        public static IOverlayNode MoveOffScreenRight(IOverlayNode overlay, float? delay = null, EaseType easeType = EaseType.linear, float? time = null,
            string name = null, LoopType loop = LoopType.none, Action onComplete = null)
        {
            // The left edge goes to ReferenceWidth, just past the right side of the screen.
            return MoveTo(overlay, delay, easeType, time: time, x: ScreenMetrics.ReferenceWidth, name: name, loop: loop,
                onComplete: onComplete);
        }

        public static IOverlayNode MoveOffScreenTop(IOverlayNode overlay, float? delay = null, EaseType easeType = EaseType.linear, float? time = null,
            string name = null, LoopType loop = LoopType.none, Action onComplete = null)
        {
            // y = -height puts the bottom edge at the screen top.
            return MoveTo(overlay, delay, easeType, time: time, y: 0 - overlay.Size.Height, name: name, loop: loop,
                onComplete: onComplete);
        }

        /// <summary>
        /// With neither delay nor time the move is applied at once and no tween runs; the ease,
        /// loop, name and callbacks are then ignored.
        /// </summary>
        public static IOverlayNode MoveTo(IOverlayNode overlay, float? delay = null, EaseType easeType = EaseType.linear, bool? isLocal = null,
            Vector2? position = null, float? time = null, float? x = null, float? y = null, string name = null,
            LoopType loop = LoopType.none, Action onComplete = null, Action onStart = null)
        {
            if (!overlay.StillExists)
            {
                return overlay;
            }
            // The immediate path is taken only when both delay and time are null. A delay or time
            // of zero still takes the tween path.
            if (delay == null && time == null)
            {
                if (position != null)
                {
                    // This writes the world Position with z set to 0, as the two-argument Vector3
                    // does, and isLocal is ignored. x and y are applied afterwards and override
                    // the matching parts: position (10, 20) with x 5 ends at (5, 20, 0).
                    overlay.Position = new Vector3(position.Value.x, position.Value.y);
                }
                if (x != null)
                {
                    overlay.Position = new Vector3(x.Value, overlay.Position.y, overlay.Position.z);
                }
                if (y != null)
                {
                    overlay.Position = new Vector3(overlay.Position.x, y.Value, overlay.Position.z);
                }
                return overlay;
            }
            // iTween reads these keys by name. easetype and looptype are always sent; the others
            // are sent only when given.
            var args = new Hashtable();
            if (delay != null)
            {
                args.Add("delay", delay.Value);
            }
            args.Add("easetype", easeType);
            if (isLocal != null)
            {
                args.Add("islocal", isLocal.Value);
            }
            args.Add("looptype", loop);
            if (!string.IsNullOrEmpty(name))
            {
                args.Add("name", name);
            }
            if (position != null)
            {
                // z is 0 here too.
                args.Add("position", new Vector3(position.Value.x, position.Value.y));
            }
            if (time != null)
            {
                args.Add("time", time.Value);
            }
            if (x != null)
            {
                args.Add("x", x.Value);
            }
            if (y != null)
            {
                args.Add("y", y.Value);
            }
            // Both callbacks are attached through args, so they must be added before iTween.MoveTo
            // reads the table.
            iTweenCallbackBehaviour.AddOnStartCallBack(onStart, overlay.GameObject, args);
            iTweenCallbackBehaviour.AddOnCompleteCallBack(onComplete, overlay.GameObject, args);
            iTween.MoveTo(overlay.GameObject, args);
            return overlay;
        }

        public static IOverlayNode RightAlignWithScreen(IOverlayNode overlay, float? delay = null, EaseType easeType = EaseType.linear, bool? isLocal = null,
            float? time = null, float margin = 0, string name = null, LoopType loop = LoopType.none,
            Action onComplete = null)
        {
            // Aligns to the safe area's right edge rather than to the reference width.
            // SafeArea.Right 1000, width 200 and margin 20 give x = 780. This is the only align
            // helper that passes isLocal on.
            return MoveTo(overlay, delay, easeType, isLocal, time: time, x: ScreenMetrics.SafeArea.Right - overlay.Size.Width - margin,
                name: name, loop: loop, onComplete: onComplete);
        }

        public static IOverlayNode StopBeingClickable(IOverlayNode overlay)
        {
            if (!overlay.StillExists)
            {
                return overlay;
            }
            // Through RK.OB, this destroys only the node's own InputSubscriber; colliders and the
            // subscribers on children stay.
            RK.OB(overlay);
            return overlay;
        }

        /// <summary>
        /// Throws when the material has no main texture.
        /// </summary>
        public static Dimensions TextureSize(UnityEngine.Material material)
        {
            // Width and height are the texture's size in pixels.
            return new Dimensions(material.mainTexture.width, material.mainTexture.height);
        }

        /// <summary>
        /// Reverses each triangle's three indices, which flips its facing; the array given is left
        /// as it is.
        /// </summary>
        public static int[] WindCounterClockwise(int[] indices)
        {
            // An empty array passes this check and yields an empty result.
            if (indices.Length % 3 != 0)
            {
                throw new InvalidOperationException("The int array must contain a multiple of 3 integers.");
            }
            var triangles = new int[indices.Length];
            for (var i = 0; i < indices.Length; i += 3)
            {
                // Each triple (a, b, c) becomes (c, b, a), so {0, 1, 2, 3, 4, 5} gives {2, 1, 0,
                // 5, 4, 3}.
                triangles[i] = indices[i + 2];
                triangles[i + 1] = indices[i + 1];
                triangles[i + 2] = indices[i];
            }
            return triangles;
        }
    }
}
