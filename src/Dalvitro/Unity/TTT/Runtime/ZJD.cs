/*
 * Models the human bat. It loads stats by bat id, adds a child collider whose JCD trigger passes
 * each hit to VD, and reads a swing meter. Each stat has a plain form and a meter-boosted form. ZN
 * reloads the stats when the bat id changes. ZU updates the meter and may make a CS call based on
 * the gauge, and HM releases the collider before the base HM.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ZJD : QEB, YJD
    {
        private readonly MEB swingMeter;

        private readonly QD batCollider;

        private readonly JCD colliderTrigger;

        private FMC batStats;

        public ZJD(int batId, int index, MEB meter, bool active = true, string label = null)
            : base(batId, index, QL.LB, "HumanBat", 1, label, EMC.KB)
        {
            swingMeter = meter;
            DL = active;
            LoadStats(batId);
            batCollider = VQ.ZO.get_AB().BB(null, null, null, EMC.IB, AL.name + "_Collider", this);
            // The collider is offset 0.026 along z and turned 90 degrees about x, with a flat
            // scale of 0.74 by 0.02 by 0.81.
            batCollider.FL = new Vector3(0f, 0f, 0.026f);
            batCollider.ML = JK.KB(new Vector3(90f, 0f, 0f));
            batCollider.NL = new Vector3(0.74f, 0.02f, 0.81f);
            colliderTrigger = batCollider.YL<JCD>();
            JCD trigger = colliderTrigger;
            trigger.add_RP(new Action<IID>(OnColliderHit));
            set_XN(DAC.FB);
            BM(0f);
        }

        public QD get_YU()
        {
            return batCollider;
        }

        public float WP
        {
            get { return batStats.get_OB(); }
        }

        public float XP
        {
            // The boost is 1 + 10 times the meter. With an OB stat of 2 and a meter of 0.1, the
            // result is 2 × (1 + 1) = 4.
            get { return batStats.get_OB() * (1f + swingMeter.KB() * 10f); }
        }

        public float YP
        {
            get { return batStats.get_UB(); }
        }

        public float ZP
        {
            get
            {
                float baseValue = batStats.get_UB();
                float factor = batStats.get_NB();
                float meterValue = swingMeter.KB();

                // The meter value is scaled by the NB stat factor and passed with 1 to EK.FB, and
                // the result multiplies the UB stat.
                return baseValue*EK.FB(meterValue*factor, 1f);
            }
        }

        public float WO
        {
            get { return batStats.get_WB(); }
        }

        public float AQ
        {
            // The boost here is 1 + the meter. With a WB stat of 3 and a meter of 0.5, the result
            // is 4.5.
            get { return batStats.get_WB() * (1f + swingMeter.KB()); }
        }

        public override void ZN(int batId)
        {
            base.ZN(batId);
            LoadStats(batId);
        }

        public float ZU(float input)
        {
            // The gauge is read before JB updates it, so the check below depends on the value
            // before the update.
            float gauge = swingMeter.get_IB();
            float result = swingMeter.JB(input);

            if (gauge > 0f)
            {
                // The CS call is made only when the gauge was above 0 before the update and EK.MB,
                // applied to the updated gauge with 0 and 5, returns true.
                if (EK.MB(swingMeter.get_IB(), 0f, 5))
                {
                    CS.get_MB().RB().WB(0f);
                }
            }

            return result;
        }

        protected override void HM()
        {
            // The collider is passed to SJ.AB before the base HM runs.
            SJ.AB(batCollider);
            base.HM();
        }

        private void LoadStats(int batId)
        {
            batStats = FMC.MB(batId);
        }

        private void OnColliderHit(IID ball)
        {
            VD(ball);
        }
    }
}
