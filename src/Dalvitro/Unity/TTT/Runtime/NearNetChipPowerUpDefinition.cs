/*
 * Power-up definition labelled "Near Net Chip". WC returns a new RCD whatever the shot and
 * landing. UC passes the base result through EB(-1, 1). XC draws depth with Random.Range between
 * two EB.WB values, multiplies it by -shot.AC, and places the point at height 2.498.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class NearNetChipPowerUpDefinition : CIB
    {
        public NearNetChipPowerUpDefinition(float ruleFieldWidth, HYC angle = HYC.Any) : base(
            "Near Net Chip", ruleFieldWidth, angle) { }

        protected override float VC(GAD shot) { return this.EB.WB(5, 3); }

        protected override NXB WC(GAD shot, Vector3 landing) {
            return new RCD();
        }

        protected override float UC() { return base.UC().EB(-1, 1); }

        protected override Vector3 XC(GAD shot) {
            float near = this.EB.WB(2, .5f);
            float far = this.EB.WB(2.5f, 1);
            float fromLeftField = this.UC();
            float z = (UnityEngine.Random.Range(near, far))*-shot.AC;

            return new Vector3(fromLeftField, 2.498f, z);
        }
    }
}
