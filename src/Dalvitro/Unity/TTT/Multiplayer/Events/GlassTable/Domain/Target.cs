/*
 * A glass-table target that wraps its widget. Moves are staged in NextPosition, and Refresh
 * applies them only when the target is idle, unclaimed and not stopped, then reports the move
 * through onMoved. A hit by either player marks the target as animating until the widget's hit
 * animation calls back, then refreshes. Stop freezes the target and drops its widget; ExtraTime
 * clears both the stopped and claimed flags.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.UI.Widgets;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.Domain
{
    public class Target : ITarget
    {
        readonly Action onMoved;
        readonly ITargetWidget widget;
        bool animating;
        bool stopped;

        public Target(byte id, byte points, ITargetWidget widget, Point minPos, Point maxPos, Action onMoved)
        {
            this.widget = widget;
            this.onMoved = onMoved;

            Id = id;
            Points = points;
            MinPos = minPos;
            MaxPos = maxPos;
        }

        /// <summary>
        /// A target mid-hit-animation or disabled can't be hit again.
        /// </summary>
        public bool AvailableToHit { get {return Enabled && !animating;}}

        /// <summary>
        /// Once a move is pending, the bounds describe where the target is about to be, so hit
        /// tests and spacing checks use that spot.
        /// </summary>
        public ITargetBounds Bounds { get {return NextPosition == null ? widget.Bounds : widget.GetBoundsFor(NextPosition.Value);} }

        /// <summary>
        /// A claimed target keeps its place: Refresh ignores staged moves until ExtraTime clears
        /// the claim.
        /// </summary>
        public bool Claimed { private get; set; }
        public byte Id { get; private set; }

        /// <summary>
        /// Returns the pending position if one is staged, otherwise where the widget currently is.
        /// </summary>
        public Point LogicalPosition { get {return NextPosition ?? widget.Position;} }
        public Point MaxPos { get; private set; }
        public Point MinPos { get; private set; }
        public Point? NextPosition { private get; set; }
        public byte Points { get; private set; }

        public bool Enabled { get { return widget.Enabled; } }

        public void Disable()
        {
            widget.Disable();
        }

        public void Enable()
        {
            widget.Enable();
        }

        public void ExtraTime()
        {
            Claimed = false;
            stopped = false;

            widget.ExtraTime();
        }

        public ITargetBounds GetBoundsFor(float x, float y)
        {
            return widget.GetBoundsFor(x, y);
        }

        /// <summary>
        /// If Stop runs during the animation, the callback neither refreshes nor invokes oc.
        /// </summary>
        public void HitByP1(byte multiplier, Action oc = null)
        {
            animating = true;

            widget.HitByP1(multiplier, () =>
                {
                    animating = false;
                    if (stopped)
                    {
                        return;
                    }

                    Refresh();
                    oc.InvokeIfNotNull();
                });
        }

        /// <summary>
        /// Unlike HitByP1, this refreshes and invokes oc even after Stop, though Refresh itself
        /// returns while stopped.
        /// </summary>
        public void HitByP2(Action oc = null)
        {
            animating = true;

            widget.HitByP2(() =>
                {
                    animating = false;

                    Refresh();
                    oc.InvokeIfNotNull();
                });
        }

        /// <summary>
        /// Does nothing without a pending move, or while the target is animating, claimed or
        /// stopped. The pending move stays staged in those cases for a later call.
        /// </summary>
        public void Refresh()
        {
            if (NextPosition == null)
            {
                return;
            }

            if (animating || Claimed || stopped)
            {
                return;
            }

            Point nextPos = NextPosition.Value;
            Vector3 currPos = widget.Position;
            // The move is skipped only when both axes roughly match the pending position.
            if (currPos.x.RoughlyEquals(nextPos.x) && currPos.y.RoughlyEquals(nextPos.y))
            {
                // NextPosition stays set and onMoved is not raised in this case.
                return; // Already in position - no need to move
            }

            widget.UpdatePosition(NextPosition.Value);
            // Clearing the pending move makes Bounds and LogicalPosition follow the widget again.
            NextPosition = null;

            onMoved.Invoke();
        }

        public void Stop()
        {
            stopped = true;

            widget.AnimateDrop();
        }

        /// <summary>
        /// Moves the widget directly, bypassing NextPosition and without raising onMoved.
        /// </summary>
        public void UpdatePosition(Vector3 pos)
        {
            if (stopped)
            {
                return;
            }

            widget.UpdatePosition(pos);
        }
    }
}
