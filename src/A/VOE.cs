/*
 * Presets the three ROE fields: a fixed vector, YED.EB and 40F.KB(45F, 40.5F).
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
    public sealed class VOE : ROE
    {
        public VOE()
        {
            this.DB = new UnityEngine.Vector3(0, 6.74F, -12.18F);
            this.FB = YED.EB;
            this.EB = 40F.KB(45F, 40.5F);
        }
    }
}
