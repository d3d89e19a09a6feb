///////////////////////////////////////////////////////////////////////////////
// Class TDD
///////////////////////////////////////////////////////////////////////////////

using System;
using Dalvitro.Unity.TTT.DTO;

namespace Dalvitro.Unity.TTT.Runtime
{
    public abstract class TDD : SDD, QDD
    {
        /// <summary>
        /// End value passed to hit.RC and hit.QC and included in the log; set once by the
        /// constructor.
        /// </summary>
        protected readonly int DB;
        private readonly AZC config;
        private Action<FJD, UnityEngine.Vector3> ballHit;
        private System.Action beforeHit;
        /// <summary>
        /// Ball assigned through MC. NC and OC dereference it, so MC must be called before any hit
        /// is applied.
        /// </summary>
        protected FJD HB;
        private YHB currentHit;

        protected TDD(int end, AZC config)
        {
            ballHit = new Action<FJD, UnityEngine.Vector3>(IgnoreBallHit); // do nothing
            beforeHit = new Action(IgnoreBeforeHit); // do nothing
            this.DB = end;
            this.config = config;
        }

        public void add_KC(Action<FJD, UnityEngine.Vector3> handler)
        {
            this.ballHit += handler;
        }

        public void remove_KC(Action<FJD, UnityEngine.Vector3> handler)
        {
            this.ballHit -= handler;
        }

        public void add_LC(Action handler)
        {
            this.beforeHit += handler;
        }

        public void remove_LC(Action handler)
        {
            this.beforeHit -= handler;
        }

        public void MC(FJD ball)
        {
            HB = ball;
        }

        /// <summary>
        /// Applies a hit in a fixed order: run the pre-hit handlers, store the hit in VB, compute
        /// the velocity, require a target, write velocity and positions onto the ball, log, apply
        /// trajectory and spin, then notify the ballHit handlers and post an OU for the hit.
        /// </summary>
        protected void NC(PKD bat, YHB hit, GAD context)
        {
            System.Nullable<UnityEngine.Vector3> target;
            UnityEngine.Vector3 velocity;
            MJF log;
            this.beforeHit();
            VB = hit;
            // The target is read only after RC runs, so RC is expected to fill hit.OC. If it stays
            // null, the exception below aborts before any ball field is written.
            velocity = hit.RC(HB.VL, this.DB, this.config, context);
            target = hit.OC;
            if (target == null)
            {
                throw new InvalidOperationException(JK.BB(
                    "The ball must have a target position when we have calculated its velocity vector. ({0})",
                    new object[] { ID.AB(VB.GetType()) }));
            }
            HB.DP = false;
            HB.GP = velocity;
            // Stores the ball's current VL in MP before the velocity takes effect, and copies the
            // hit target into NP.
            HB.MP = HB.VL;
            HB.NP = VB.OC;
            log = TL.MB(this);
            log.AB("Ball: {0}   Bat: {1}   TP: {2}   VV: {3}   PVV: {4}   End: {5}  ({6})",
                new object[]
                {
                    LK.MB(HB.VL, 5, 3),
                    LK.MB(bat.VL, 5, 3),
                    LK.MB(hit.OC.Value, 5, 3),
                    LK.MB(velocity, 5, 3),
                    LK.MB(HB.LL.rigidbody.velocity, 5, 3),
                    this.DB,
                    ID.AB(VB.GetType())
                });
            HB.EQ();
            HB.WL.BB = velocity;
            OC(hit, context);
            HB.GQ(hit.NC);
            this.ballHit(HB, hit.OC.Value);
            BD.AD.OC(new OU(hit));
        }

        /// <summary>
        /// Returns without changes when the hit has no target. Otherwise it builds the trajectory
        /// from the context and target, builds the spin from DB, and hands both to the ball.
        /// </summary>
        private void OC(YHB hit, GAD context)
        {
            NXB trajectory;
            SXB spin;
            System.Nullable<UnityEngine.Vector3> target;
            target = hit.OC;
            if (target == null)
            {
                return;
            }
            trajectory = hit.PC(context, hit.OC.Value);
            spin = hit.QC(this.DB);
            HB.HQ(trajectory);
            HB.IQ(spin);
        }

        private static void IgnoreBallHit(FJD ball, UnityEngine.Vector3 target)
        {
        }

        private static void IgnoreBeforeHit()
        {
        }

        public YHB VB
        {
            get
            {
                return this.currentHit;
            }
            private set
            {
                this.currentHit = value;
            }
        }
    }
}
