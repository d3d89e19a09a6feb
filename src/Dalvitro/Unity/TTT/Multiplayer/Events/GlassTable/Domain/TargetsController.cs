/*
 * Builds the five glass-table targets and offers id-based operations on them, leaving P1 and P2
 * hit handling to subclasses. Ids 0–4 double as array indexes, so each id-based method indexes
 * Targets directly and throws for an out-of-range id. The four scoring targets start disabled and
 * are shown one at a time through Display; the ice target at index 4 isn't disabled here.
 * TargetsProvider recomputes the bounds of enabled targets each time it is queried.
 */
using System;
using System.Linq;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.UI.Widgets;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.Domain
{
    public abstract class TargetsController : YObject
    {
        protected readonly ITarget iceTarget;
        protected readonly Action onP1HitIceTarget;
        protected readonly Action onP2HitIceTarget;
        protected readonly ITarget[] Targets;

        protected TargetsController(
            IDisposer disposer,
            Action onTargetMoved,
            Action onP1HitIceTarget,
            Action onP2HitIceTarget)
            : base(disposer)
        {
            this.onP1HitIceTarget = onP1HitIceTarget;
            this.onP2HitIceTarget = onP2HitIceTarget;

            var tf = new TargetWidgetFactory(this);

            // Points by id: 100 for the small target, 25 for each medium, 10 for the large one,
            // and 0 for the ice target. Each id matches its array index.
            Targets = new ITarget[]
                {
                    new Target(0, 100, tf.CreateSmall(), new Point(-2.14f, 3.34f), new Point(2.11f, 5.28f), onTargetMoved),
                    new Target(1, 25, tf.CreateMedium1(), new Point(-1.98f, 3.36f), new Point(1.99f, 5.11f), onTargetMoved),
                    new Target(2, 25, tf.CreateMedium2(), new Point(-1.98f, 3.36f), new Point(1.99f, 5.11f), onTargetMoved),
                    new Target(3, 10, tf.CreateLarge(), new Point(-1.9f, 3.55f), new Point(1.9f, 5.05f), onTargetMoved),
                    new Target(4, 0, tf.CreateIce(onTargetMoved), new Point(-2.14f, 3.34f), new Point(2.11f, 5.28f),
                               onTargetMoved)
                };

            iceTarget = Targets[4];

            Targets[0].Disable();
            Targets[1].Disable();
            Targets[2].Disable();
            Targets[3].Disable();

            // The lambda runs again on every query, so bounds follow enabling and any pending
            // moves.
            TargetsProvider = new TargetsProvider(() => Targets.Where(t => t.Enabled)
                                                               .Select(t => t.Bounds)
                                                               .ToArray());
        }

        public TargetsProvider TargetsProvider { get; private set; }

        /// <summary>
        /// A claimed target ignores staged moves until ExtraTime clears the claim.
        /// </summary>
        public void ClaimStaked(byte id)
        {
            Targets[id].Claimed = true;
        }

        public void Display(int i)
        {
            Targets[i].Enable();
        }

        public virtual void ExtraTime()
        {
            Targets.ForEach(t => t.ExtraTime());
        }

        public byte GetPointsFor(byte id)
        {
            return Targets[id].Points;
        }

        public abstract void P1Hit(byte id, byte multiplier);
        public abstract void P2Hit(byte id);
        public void Stop()
        {
            Targets.ForEach(t => t.Stop());
        }

        /// <summary>
        /// Targets are checked in array order, so where two overlap, the lower id wins. Targets
        /// that are disabled or mid-animation are skipped.
        /// </summary>
        public bool TryGetTargetAt(Vector3 targetPos, out ITarget target)
        {
            target = null;

            foreach (var t in Targets)
            {
                if (!t.AvailableToHit ||
                    !t.Bounds.Contains(targetPos))
                {
                    continue;
                }

                target = t;
                return true;
            }

            return false;
        }
    }
}
