/*
 * Produces an RKC on each LB call, carrying the stored risk and zoneHeight plus a spin direction
 * of -1 or 1 chosen from accuracy.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;
    using UnityEngine;

    public sealed class QKC : VHB
    {
        private readonly float risk;
        private readonly HYC accuracy;
        private readonly float zoneHeight;

        public QKC(float risk, float zoneHeight, HYC accuracy)
        {
            this.risk = risk;
            this.zoneHeight = zoneHeight;
            this.accuracy = accuracy;
        }

        public ZHB LB()
        {
            int right;
            if (this.accuracy == HYC.Left)
            {
                right = -1;
            }
            else
            {
                if (this.accuracy == HYC.Right)
                {
                    right = 1;
                }
                else
                {
                    // Any accuracy other than Left or Right draws a fresh direction on every call;
                    // Range(0, 2) on ints excludes 2, so 0 and 1 come up evenly.
                    right = UnityEngine.Random.Range(0, 2) == 0 ? -1 : 1;
                }
            }
            return new RKC(this.risk, this.zoneHeight, right);
        }
    }
}
