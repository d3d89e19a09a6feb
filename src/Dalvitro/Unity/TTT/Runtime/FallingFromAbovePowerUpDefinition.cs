/*
 * Power-up definition labelled "Random Placement". VC picks between two EB.WB results depending on
 * SC. XC builds a point at fixed height 2.498 whose sideways value comes from UC and whose depth
 * is drawn at random.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class FallingFromAbovePowerUpDefinition : CIB
    {
        public FallingFromAbovePowerUpDefinition(float ruleFieldWidth, HYC angle = HYC.Any) : base(
            "Random Placement", ruleFieldWidth, angle) { }

        protected override float VC(GAD shot) {
            return SC
                ? this.EB.WB(16, 30)
                : this.EB.WB(26, 23.6f);
        }

        protected override Vector3 XC(GAD shot) {
            float near = AB + 2.3f;
            float far = this.BB - 0.3f;
            float fromLeftField = this.UC();
            // The random depth is multiplied by -shot.AC, so the sign of that value decides which
            // side of zero z falls on.
            float z = (UnityEngine.Random.Range(near, far))*-shot.AC;

            return new Vector3(fromLeftField, 2.498f, z);
        }
    }
}
