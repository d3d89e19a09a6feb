/*
 * Scores a Little House session: each won house raises the total and the current streak. A medal
 * is given when the total reaches a threshold exactly, and a personal-best event fires once, when
 * the total first passes the stored best. RecordHouseWon and RecordMiss drive the scoring, while
 * SaveGameState and Recover copy the public results to and from a game-state object.
 */
using System;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Interfaces;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.LittleHouse
{
    public class LittleHouseScorer
    {
        private readonly int    bonusPerContiguousHit;
        private readonly int    bronzeThreshold;
        private readonly int    goldThreshold;
        private readonly int?   personalBest;
        private readonly int    silverThreshold;
        /// <summary>
        /// The current streak, reset by RecordMiss; ContiguousHits keeps the longest one.
        /// </summary>
        private int             contiguousHits;
        /// <summary>
        /// These start as empty delegates, so the scorer can raise them when nothing has
        /// subscribed.
        /// </summary>
        private Action          newPersonalBest = () => { };
        private Action          wonBronze = () => { };
        private Action          wonGold = () => { };
        private Action          wonSilver = () => { };

        public LittleHouseScorer(int? personalBest, int bronzeThreshold, int silverThreshold, int goldThreshold,
            int bonusPerContiguousHit)
        {
            this.personalBest = personalBest;
            this.bronzeThreshold = bronzeThreshold;
            this.silverThreshold = silverThreshold;
            this.goldThreshold = goldThreshold;
            this.bonusPerContiguousHit = bonusPerContiguousHit;
            // Until a medal is reached, Finish stays at int.MaxValue and FinishText holds the
            // out-of-medals text.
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
        /// <summary>
        /// Based on the longest streak, not the current one: a best streak of 4 with 50 per hit
        /// gives 200.
        /// </summary>
        public int ContiguousHitsBonus { get { return ContiguousHits * bonusPerContiguousHit; } }

        public int Finish { get; private set; }

        public string FinishText { get; private set; }

        public Medal MedalAwarded { get; private set; }

        public float NormalisedFinish { get; private set; }

        public int HousesWon { get; private set; }

        public void RecordHouseWon()
        {
            contiguousHits++;
            if (contiguousHits > ContiguousHits)
            {
                ContiguousHits = contiguousHits;
            }
            // housesWon holds the count from before the increment. A medal needs exact equality,
            // so each medal fires once, on the call that reaches its threshold; with thresholds 3,
            // 6 and 10, bronze comes on the third house. If two thresholds are equal, only the
            // earlier branch runs.
            var housesWon = HousesWon++;
            if (HousesWon == bronzeThreshold)
            {
                Finish = 3;
                FinishText = TempTranslationsProvider.Get("CareerEventInGame.BronzeMedalist");
                NormalisedFinish = 0.25f;
                MedalAwarded = Medal.Bronze;
                wonBronze();
            }
            else if (HousesWon == silverThreshold)
            {
                Finish = 2;
                FinishText = TempTranslationsProvider.Get("CareerEventInGame.SilverMedalist");
                NormalisedFinish = 0.5f;
                MedalAwarded = Medal.Silver;
                wonSilver();
            }
            else if (HousesWon == goldThreshold)
            {
                Finish = 1;
                FinishText = TempTranslationsProvider.Get("CareerEventInGame.GoldMedalist");
                NormalisedFinish = 1;
                MedalAwarded = Medal.Gold;
                wonGold();
            }
            // Fires only on the call that crosses the best: with a best of 5, the sixth house
            // fires it (5 <= 5 and 6 > 5) and the seventh does not. A null best never fires.
            if (personalBest != null && housesWon <= personalBest &&
                HousesWon > personalBest)
            {
                newPersonalBest();
            }
        }

        public void RecordMiss()
        {
            contiguousHits = 0;
        }

        public void Recover(LittleHouseScorerGameState state)
        {
            ContiguousHits = state.ContiguousHits;
            Finish = state.Finish;
            FinishText = state.FinishText;
            // MedalAwarded is stored as an int and cast back here.
            MedalAwarded = (Medal) state.MedalAwarded;
            NormalisedFinish = state.NormalisedFinish;
            HousesWon = state.HousesWon;
        }

        public LittleHouseScorerGameState SaveGameState()
        {
            return new LittleHouseScorerGameState
            {
                ContiguousHits = ContiguousHits,
                Finish = Finish,
                FinishText = FinishText,
                MedalAwarded = (int) MedalAwarded,
                NormalisedFinish = NormalisedFinish,
                HousesWon = HousesWon
            };
        }
    }
}
