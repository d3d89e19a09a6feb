/*
 * Two counters turn the running number of zone hits into a difficulty level, which is recomputed
 * and stored on each hit. The club counter climbs through levels 0 to 4 and the international
 * counter through levels 0 to 11. Misses are not counted, and the level never drops.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.AccuracyZones
{
    public class ClubDifficultyController : IDifficultyController
    {
        private int hitCount;


        /// <summary>
        /// Stays 0 until the first hit is recorded.
        /// </summary>
        public int Difficulty { get; private set; }


        public int RecordZoneHit()
        {
            ++hitCount;

            // Hits 1–2 give level 0, 3–9 give level 1, 10–19 give 2, 20–29 give 3, and 30 or more
            // give 4.
            if (hitCount < 3) return Difficulty = 0;
            if (hitCount < 10) return Difficulty = 1;
            if (hitCount < 20) return Difficulty = 2;
            if (hitCount < 30) return Difficulty = 3;

            return Difficulty = 4;
        }
    }


    public class InternationalDifficultyController : IDifficultyController
    {
        private int hitCount;


        public int Difficulty { get; private set; }


        public int RecordZoneHit()
        {
            ++hitCount;

            // Example: the 1st hit gives 0, the 2nd gives 1, the 40th gives 5, and 90 or more give
            // 11.
            if (hitCount < 2) return Difficulty = 0;
            if (hitCount < 7) return Difficulty = 1;
            if (hitCount < 15) return Difficulty = 2;
            if (hitCount < 25) return Difficulty = 3;
            if (hitCount < 40) return Difficulty = 4;
            if (hitCount < 45) return Difficulty = 5;
            if (hitCount < 53) return Difficulty = 6;
            if (hitCount < 60) return Difficulty = 7;
            if (hitCount < 70) return Difficulty = 8;
            if (hitCount < 80) return Difficulty = 9;
            if (hitCount < 90) return Difficulty = 10;

            return Difficulty = 11;
        }
    }
}
