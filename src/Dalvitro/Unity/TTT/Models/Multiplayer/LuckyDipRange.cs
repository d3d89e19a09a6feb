/*
 * Holds a pair of prestige bounds, Min and Max, fixed at construction; the lucky-dip unlocker
 * reads only Max.
 */
namespace Dalvitro.Unity.TTT.Models.Multiplayer
{
    public class LuckyDipRange
    {
        public uint Max { get; private set; }
        public uint Min { get; private set; }

        public LuckyDipRange(uint min, uint max)
        {
            this.Min = min;
            this.Max = max;
        }
    }
}
