/*
 * Keeps a rule field width and an angle option (HYC.Any by default), and LB wraps them in a fresh
 * NearNetChipPowerUpDefinition on each call.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class NearNetChipHitDefinition : VHB
    {
        private readonly float ruleFieldWidth;
        private readonly HYC angle;

        public NearNetChipHitDefinition(float ruleFieldWidth, HYC angle = HYC.Any) {
            this.ruleFieldWidth = ruleFieldWidth;
            this.angle = angle;
        }

        public ZHB LB() { return new NearNetChipPowerUpDefinition(this.ruleFieldWidth, this.angle); }
    }
}
