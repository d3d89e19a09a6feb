/*
 * Pairs a hit definition with its "Smash" power-up definition. The power-up ties both VC and XC to
 * one ratio, the z of shot.VB divided by 6, and fixes a maximum speed from the rule field width
 * once, at construction.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    [RF]
    public sealed class NearNetSmashHitDefinition : VHB
    {
        private readonly float ruleFieldWidth;
        private readonly HYC angle;

        public NearNetSmashHitDefinition(float ruleFieldWidth, HYC angle = HYC.Any) {
            this.ruleFieldWidth = ruleFieldWidth;
            this.angle = angle;
        }

        public ZHB LB() { return new NearNetSmashPowerUpDefinition(this.ruleFieldWidth, this.angle); }
    }

    public sealed class NearNetSmashPowerUpDefinition : CIB
    {
        /// <summary>
        /// Set once in the constructor. VC hands a third of it and all of it to WB as the two
        /// bounds.
        /// </summary>
        private readonly float maxSpeed;

        public NearNetSmashPowerUpDefinition(float ruleFieldWidth, HYC angle = HYC.Any) : base(
            "Smash", ruleFieldWidth, angle) { maxSpeed = ruleFieldWidth.WB(25, 45); }

        protected override float VC(GAD shot) {
            var playerLandingLocation = shot.VB.z;
            // For example, a z of 3 gives 0.5 and a z of 6 gives 1, before EB(0f, 1). XC repeats
            // this exact step, so speed and depth come from one input.
            var pct = playerLandingLocation/6f;
            var rand = pct.EB(0f, 1);
            var speed = rand.WB(maxSpeed/3, maxSpeed);
            return speed;
        }

        protected override NXB WC(GAD shot, Vector3 landing) {
            return new RCD();
        }

        protected override Vector3 XC(GAD shot) {
            var playerLandingLocation = shot.VB.z;
            var pct = playerLandingLocation/6f;
            var rand = pct.EB(0f, 1);
            var z = rand.WB(AB + 2, this.BB);

            var fromLeftField = this.UC();

            return new Vector3(fromLeftField, 2.498f, z*-shot.AC);
        }
    }
}
