/*
 * Counter whose CB value is the event count times a step of (1 - resistance) / 20, passed through
 * Numeric.Collar with bounds 0 and 1. DB adds one event and EB clears the count.
 */
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class CZC
    {
        private readonly float resistance;
        private int count;

        public CZC(float resistance) {
            this.resistance = resistance;
        }

        public float CB { get { return this.count * Numeric.Collar((1f - this.resistance) / 20f, 0f, 1f); } }

        public void DB() {
            ++this.count;
        }

        public void EB() {
            this.count = 0;
        }
    }
}
