/*
 * Base for a shot that launches the stored ball. MC sets the ball. NC raises the shooting event,
 * asks the trajectory for a velocity, requires it to have a target, writes velocity, start and
 * target onto the ball, applies planes, raises the ball-shot event and posts a KU. Both events
 * start with empty handlers, so raising them never meets a null delegate.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public abstract class ZCD : YCD, WCD
    {
        protected readonly int DB;
        private readonly GYC _goal;

        private Action<LID, Vector3> _ballShot;
        private Action _shooting;
        protected LID HB;
        private EHB _trajectory;

        /// <summary>
        /// The empty lambdas keep _shooting and _ballShot non-null even after every subscriber
        /// removes itself.
        /// </summary>
        protected ZCD(int end, GYC goal)
        {
            _ballShot = (ball, target) => { };
            _shooting = () => { };

            DB = end;
            _goal = goal;
        }

        public event Action<LID, Vector3> KC
        {
            add { _ballShot += value; }
            remove { _ballShot -= value; }
        }

        public event Action LC
        {
            add { _shooting += value; }
            remove { _shooting -= value; }
        }

        public EHB VB
        {
            get { return _trajectory; }
            private set { _trajectory = value; }
        }

        /// <summary>
        /// Must be called before NC, which dereferences HB throughout.
        /// </summary>
        public void MC(LID ball)
        {
            HB = ball;
        }

        /// <summary>
        /// Subscribers to LC hear of the shot before the trajectory is stored or any velocity is
        /// computed.
        /// </summary>
        protected void NC(VJD bat, EHB trajectory, MZC field)
        {
            _shooting();

            VB = trajectory;
            // The target OC is read only after RC, so RC is expected to set it. If it is still
            // empty, the shot stops with an exception.
            Vector3 velocity = trajectory.RC(HB.KL, DB, _goal, field);

            Vector3? targetPosition = trajectory.OC;

            if (!targetPosition.HasValue)
            {
                throw new InvalidOperationException(JK.BB(
                    "The ball must have a target position when we have calculated its velocity vector. ({0})",
                    ID.AB(VB.GetType())));
            }

            // The ball's SO, YO and ZO get the velocity, current position and target before QP
            // runs and LL.BB receives the same velocity.
            HB.PO = false;
            HB.SO = velocity;
            HB.YO = HB.KL;
            HB.ZO = VB.OC;

            TL.MB(this).AB("Ball: {0}   Bat: {1}   TP: {2}   VV: {3}   PVV: {4}   End: {5}  ({6})",

                HB.KL.MB(5, 3),
                bat.KL.MB(5, 3),
                trajectory.OC.Value.MB(5, 3),
                velocity.MB(5, 3),
                HB.AL.rigidbody.velocity.MB(5, 3),
                DB,
                ID.AB(VB.GetType()));
            
            HB.QP();
            HB.LL.BB = velocity;

            // Planes are applied before SP gets the trajectory's NC, and before listeners are told
            // of the shot.
            ApplyPlanes(trajectory, field);
            HB.SP(trajectory.NC);

            // The event gets the ball and the target, then a KU wrapping the trajectory goes to
            // BD.AD.OC.
            _ballShot(HB, trajectory.OC.Value);
            BD.AD.OC(new KU(trajectory));
        }

        /// <summary>
        /// Without a target this returns silently. Within NC it always has one, because NC has
        /// already thrown otherwise.
        /// </summary>
        private void ApplyPlanes(EHB trajectory, MZC field)
        {
            Vector3? targetPosition = trajectory.OC;

            if (!targetPosition.HasValue)
            {
                return;
            }

            // The X plane is derived from the field and target, the oriented plane from the end
            // DB. Both are then set on the ball.
            TWB xPlane = trajectory.PC(field, trajectory.OC.Value);
            YWB orientedPlane = trajectory.QC(DB);

            HB.TP(xPlane);
            HB.UP(orientedPlane);
        }
    }
}
