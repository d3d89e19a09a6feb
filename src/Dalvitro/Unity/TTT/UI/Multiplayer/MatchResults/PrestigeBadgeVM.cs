/*
 * Maps a prestige value onto the 0–1 span of a lucky-dip range, for example to fill the badge.
 * With no range, Normalise returns 0.
 */
namespace Dalvitro.Unity.TTT.UI.Multiplayer.MatchResults
{
    using Models.Multiplayer;

    public class PrestigeBadgeVM
    {
        private readonly LuckyDipRange range;
        
        
        public PrestigeBadgeVM(LuckyDipRange range, uint prestigeBeforeMatch)
        {
            PrestigeBeforeMatch = prestigeBeforeMatch;
            
            this.range = range;
        }


        public uint PrestigeBeforeMatch { get; private set; }

        
        public float Normalise(uint prestige)
        {
            if (range == null)
            {
                return 0;
            }
            
            uint min = range.Min;
            uint max = range.Max;
            
            float length = max - min;

            // A range where min equals max counts as full, so any prestige gives 1 there; this
            // test also comes before any division.
            if (min == max)
            {
                return 1;
            }
            
            if (prestige >= max)
            {
                return 1;
            }

            if (prestige <= min)
            {
                return 0;
            }
            
            // Values strictly between min and max are scaled linearly. For example, min 100, max
            // 200 and prestige 150 give 50 / 100 = 0.5.
            return ((float)(prestige - min)) / length;
        }
    }
}
