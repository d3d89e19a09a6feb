/*
 * Stores a rule field width and an angle option (HYC.Any by default), and LB hands both to a new
 * FallingFromAbovePowerUpDefinition on every call.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class FallingFromAboveHitDefinition : VHB
    {
        private readonly float ruleFieldWidth;
        private readonly HYC angle;

        public FallingFromAboveHitDefinition(float ruleFieldWidth, HYC angle = HYC.Any) {
            this.ruleFieldWidth = ruleFieldWidth;
            this.angle = angle;
        }

        public ZHB LB() { return new FallingFromAbovePowerUpDefinition(this.ruleFieldWidth, this.angle); }
    }
}
