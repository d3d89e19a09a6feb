/*
 * Spins target in 30° steps, one every 0.03 s, rescheduling SpinStep through BJ.AB until EB clears
 * spinning. DB calls SM(0f) before the first step, and CB only calls RM(0f). Every entry point
 * returns early when target is null or its JM is false.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class PXF : IDisposable
    {
        private readonly OD target;
        private bool spinning;

        public PXF(OD target)
        {
            this.target = target;
        }

        public void Dispose() => EB();

        public void CB()
        {
            if (target == null || !target.JM) return;
            target.RM(0f);
        }

        public void DB()
        {
            if (spinning || target == null || !target.JM) return;
            spinning = true;
            target.SM(0f);
            SpinStep();
        }

        public void EB()
        {
            if (!spinning || target == null || !target.JM) return;
            spinning = false;
        }

        private void SpinStep()
        {
            if (!spinning || target == null || !target.JM) return;
            var angle = target.ZL.eulerAngles.z;
            // For example, 350° gives (350 + 30) % 360 = 20°. Twelve steps make a full turn, about
            // 0.36 s.
            var nextAngle = (angle + 30f)%360f;
            YJ.KB(target, nextAngle);
            BJ.AB(0.03f).BB(SpinStep);
        }
    }
}
