/*
 * Stamina counter whose CB grows by (1 - resistance) / 5 for each DB call, and EB resets it. The
 * resistance is first passed through Numeric.UnitScaleToRange with bounds 0 and 0.9.
 */
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class FZC : EZC
    {
        private readonly float resistance;
        private int count;

        public FZC(float resistance) {
            this.resistance = Numeric.UnitScaleToRange(resistance, 0.0f, 0.9f);
        }

        public float CB { get { return (float) this.count * ((1f - this.resistance) / 5f); } }

        public void DB() {
            ++this.count;
        }

        public void EB() {
            this.count = 0;
        }
    }
}
