/*
 * Describes a spin move whose effect scales with risk, zoneHeight and a signed direction, so the
 * sign of direction flips both the spin speed and its cap.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using UnityEngine;

    public sealed class RKC : CIB
    {
        private readonly int direction;
        private readonly float zoneHeight;

        public RKC(float risk, float zoneHeight, int right) : base("Squares Spin", risk, HYC.Any, false, null, null)
        {
            this.zoneHeight = zoneHeight;
            this.direction = right;
        }

        protected override float VC(GAD gameState)
        {
            float num = GK.WB(this.EB, 20f, 34f);
            return num;
        }

        protected override NXB WC(GAD gameState, Vector3 position)
        {
            // A zoneHeight of zero would make both speeds zero, so no FWC is created at all.
            if (this.zoneHeight == 0f)
            {
                return null;
            }
            float risk = this.EB;
            float zoneHeight = this.zoneHeight;
            float distance = (gameState.VB - position).magnitude;
            float distanceFactor = GK.WB(distance / 9f, 1.5f, 1f);
            float timeLimit = 0.1f;
            // Example: risk 0.4, zoneHeight 0.5 and direction -1 give a maxSpinSpeed of -0.6 and a
            // base spinSpeed of -0.16 before distanceFactor is applied.
            float maxSpinSpeed = (3f * risk) * this.direction * zoneHeight;
            float spinSpeed = ((0.8f * risk) * this.direction * zoneHeight) * distanceFactor;
            return new FWC(timeLimit, spinSpeed, maxSpinSpeed);
        }

        protected override Vector3 XC(GAD gameState)
        {
            return new Vector3(1.3f, 2.498f, -3.573f);
        }
    }
}
