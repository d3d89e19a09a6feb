/*
 * Scores an accuracy-zones event. RecordZoneHit and RecordMiss update a hit count and a hit
 * streak, a medal is awarded when the hit count reaches a threshold, and a personal-best event
 * fires when the count first exceeds the stored best. SaveGameState and Recover round-trip the
 * public results so a session can be resumed.
 */
using System;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Interfaces;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.AccuracyZones
{
    public class AccuracyZonesScorer
    {
        readonly int bonusPerContiguousHit;
        readonly int bronzeThreshold;
        readonly int goldThreshold;
        readonly int? personalBest;
        readonly int silverThreshold;

        /// <summary>
        /// The current streak, whereas ContiguousHits holds the longest streak seen so far.
        /// </summary>
        int contiguousHits;
        Action newPersonalBest = () => { };
        Action wonBronze = () => { };
        Action wonGold = () => { };
        Action wonSilver = () => { };

        public AccuracyZonesScorer(int? personalBest, int bonusPerContiguousHit, int bronzeThreshold, int silverThreshold, int goldThreshold)
        {
            this.personalBest = personalBest;
            this.bonusPerContiguousHit = bonusPerContiguousHit;
            this.bronzeThreshold = bronzeThreshold;
            this.silverThreshold = silverThreshold;
            this.goldThreshold = goldThreshold;
            // Until a medal is won, Finish stays at int.MaxValue and shows the out-of-medals text.
            Finish = int.MaxValue;
            FinishText = TempTranslationsProvider.Get("CareerEventInGame.OutOfMedals");
        }

        public event Action NewPersonalBest
        {
            add { newPersonalBest += value; }
            remove { newPersonalBest -= value; }
        }

        public event Action WonBronze
        {
            add { wonBronze += value; }
            remove { wonBronze -= value; }
        }

        public event Action WonGold
        {
            add { wonGold += value; }
            remove { wonGold -= value; }
        }

        public event Action WonSilver
        {
            add { wonSilver += value; }
            remove { wonSilver -= value; }
        }

        public int ContiguousHits { get; private set; }

        public int ContiguousHitsBonus
        {
            // The bonus uses the best streak, e.g. a best of 4 at 25 per hit gives 100.
            get { return ContiguousHits * bonusPerContiguousHit; }
        }

        public int Finish { get; private set; }

        public string FinishText { get; private set; }
        public int Hits { get; private set; }
        public Medal MedalAwarded { get; private set; }
        public float NormalisedFinish { get; private set; }

        public void RecordMiss()
        {
            // Only the current streak resets; the best streak and the hit count remain.
            contiguousHits = 0;
        }

        public void RecordZoneHit()
        {
            // previousHits holds the count before this hit.
            int previousHits = Hits++;

            ContiguousHits = Math.Max(++contiguousHits, ContiguousHits);

            // Because the checks use equality, each medal fires once, on the hit that reaches its
            // count. E.g. thresholds 5, 10 and 15 award bronze on hit 5, silver on 10 and gold on
            // 15, and later hits change nothing. If two thresholds are equal, only the first
            // matching branch runs.
            if (Hits == bronzeThreshold)
            {
                Finish = 3;
                FinishText = TempTranslationsProvider.Get("CareerEventInGame.BronzeMedalist");
                NormalisedFinish = 0.25f;
                MedalAwarded = Medal.Bronze;
                wonBronze();
            }
            else if (Hits == silverThreshold)
            {
                Finish = 2;
                FinishText = TempTranslationsProvider.Get("CareerEventInGame.SilverMedalist");
                NormalisedFinish = 0.5f;
                MedalAwarded = Medal.Silver;
                wonSilver();
            }
            else if (Hits == goldThreshold)
            {
                Finish = 1;
                FinishText = TempTranslationsProvider.Get("CareerEventInGame.GoldMedalist");
                NormalisedFinish = 1;
                MedalAwarded = Medal.Gold;
                wonGold();
            }

            // Fires only on the hit that crosses the best, e.g. a best of 5 fires as Hits goes
            // from 5 to 6. A null best never fires.
            if (personalBest != null && previousHits <= personalBest.Value && Hits > personalBest.Value) newPersonalBest();
        }

        public void Recover(AccuracyZonesScorerGameState state)
        {
            // The running streak field and the personal best are not part of the saved state, so
            // they keep their current values.
            ContiguousHits = state.ContiguousHits;
            Finish = state.Finish;
            FinishText = state.FinishText;
            Hits = state.Hits;
            MedalAwarded = (Medal)state.MedalAwarded;
            NormalisedFinish = state.NormalisedFinish;
        }

        public AccuracyZonesScorerGameState SaveGameState()
        {
            return new AccuracyZonesScorerGameState
                   {
                       ContiguousHits = ContiguousHits,
                       Finish = Finish,
                       FinishText = FinishText,
                       Hits = Hits,
                       MedalAwarded = (int)MedalAwarded,
                       NormalisedFinish = NormalisedFinish
                   };
        }
    }
}
