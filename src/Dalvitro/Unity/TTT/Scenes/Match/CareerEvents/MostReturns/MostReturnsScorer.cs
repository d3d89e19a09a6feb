/*
 * Counts returns for one most-returns run and turns the count into a medal, a finish position, the
 * longest rally and a bonus. RecordReturn advances the totals and raises medal and personal-best
 * events as thresholds are reached. PointComplete resets the current rally. SaveGameState and
 * Recover copy the public results to and from a state object.
 */
using System;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Interfaces;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.MostReturns
{
    public class MostReturnsScorer
    {
        private readonly int bonusPerReturn;
        private readonly int bronzeThreshold;
        private readonly int goldThreshold;
        private readonly int? personalBest;
        private readonly int silverThreshold;

        /// <summary>
        /// Counts returns in the current rally only. It is compared with LongestRally and cleared
        /// by PointComplete. It is not in the saved state, so Recover leaves it unchanged.
        /// </summary>
        private int rallyReturns;

        public MostReturnsScorer(int? personalBest,
            int bonusPerReturn, int bronzeThreshold, int silverThreshold, int goldThreshold)
        {
            this.personalBest = personalBest;

            this.bonusPerReturn = bonusPerReturn;
            this.bronzeThreshold = bronzeThreshold;
            this.silverThreshold = silverThreshold;
            this.goldThreshold = goldThreshold;

            // Int32.MaxValue marks that no medal has been won yet, so checks such as Finish <= 2
            // or Finish == 1 fail until a medal is won.
            Finish = Int32.MaxValue;
            FinishText = TempTranslationsProvider.Get("CareerEventInGame.OutOfMedals");
        }

        /// <summary>
        /// The events start with empty handlers, so they can be raised without null checks even
        /// when nothing subscribes.
        /// </summary>
        public event Action NewPersonalBest = () => { };

        public event Action WonBronze = () => { };

        public event Action WonGold = () => { };

        public event Action WonSilver = () => { };

        public int Finish { get; private set; }

        public string FinishText { get; private set; }

        public int LongestRally { get; private set; }

        public Medal MedalAwarded { get; private set; }

        public float NormalisedFinish { get; private set; }

        public int Returns { get; private set; }

        public int ReturnsBonus
        {
            // For example, 14 returns with a bonus of 5 gives 70.
            get { return Returns*bonusPerReturn; }
        }

        public void PointComplete()
        {
            rallyReturns = 0;
        }

        public void RecordReturn()
        {
            var previousReturn = Returns++;

            if (++rallyReturns > LongestRally)
            {
                LongestRally = rallyReturns;
            }

            // Returns grows by one per call, so each threshold is matched by equality once per
            // run. With thresholds 10, 20 and 30, the tenth return gives bronze, the twentieth
            // silver and the thirtieth gold. If two thresholds are equal, only the earlier branch
            // runs.
            if (Returns == bronzeThreshold)
            {
                Finish = 3;
                FinishText = TempTranslationsProvider.Get("CareerEventInGame.BronzeMedalist");
                NormalisedFinish = 0.25f;
                MedalAwarded = Medal.Bronze;
                WonBronze();
            }
            else if (Returns == silverThreshold)
            {
                Finish = 2;
                FinishText = TempTranslationsProvider.Get("CareerEventInGame.SilverMedalist");
                NormalisedFinish = 0.5f;
                MedalAwarded = Medal.Silver;
                WonSilver();
            }
            else if (Returns == goldThreshold)
            {
                Finish = 1;
                FinishText = TempTranslationsProvider.Get("CareerEventInGame.GoldMedalist");
                NormalisedFinish = 1f;
                MedalAwarded = Medal.Gold;
                WonGold();
            }

            // Fires on the return that first passes the stored best. With a best of 12, it fires
            // when Returns goes from 12 to 13 but not at 14. With no stored best it never fires.
            if (personalBest.HasValue && previousReturn <= personalBest && Returns > personalBest)
            {
                NewPersonalBest();
            }
        }

        public void Recover(MostReturnsScorerGameState state)
        {
            Finish = state.Finish;
            FinishText = state.FinishText;
            LongestRally = state.LongestRally;
            MedalAwarded = (Medal) state.MedalAwarded;
            NormalisedFinish = state.NormalisedFinish;
            Returns = state.Returns;
        }

        public MostReturnsScorerGameState SaveGameState()
        {
            return new MostReturnsScorerGameState
            {
                Finish = Finish,
                FinishText = FinishText,
                LongestRally = LongestRally,
                MedalAwarded = (int) MedalAwarded,
                NormalisedFinish = NormalisedFinish,
                Returns = Returns
            };
        }
    }
}
