/*
 * Keeps the score for a skittles round: pins tipped and balls hit. Each tipped pin is checked for
 * an exact match against the bronze, silver and gold thresholds. A match sets the finish place,
 * display text, normalised finish and medal, and raises the matching event. A separate check
 * raises NewPersonalBest on the tip that first passes the stored best. The state can be saved and
 * restored.
 */
using System;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Interfaces;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Skittles
{
    public class SkittlesScorer
    {
        readonly int bonusPerBallHit;
        readonly int bronzeThreshold;
        readonly int goldThreshold;
        readonly int? personalBest;
        readonly int silverThreshold;
        /// <summary>
        /// Handlers start as empty lambdas, so raising them needs no null check when nothing is
        /// subscribed.
        /// </summary>
        Action newPersonalBest = () => {};
        Action wonBronze = () => {};
        Action wonGold = () => {};
        Action wonSilver = () => {};

        public SkittlesScorer(int? personalBest, int bonusPerBallHit, int bronzeThreshold,
            int silverThreshold, int goldThreshold)
        {
            this.personalBest = personalBest;
            this.bonusPerBallHit = bonusPerBallHit;
            this.bronzeThreshold = bronzeThreshold;
            this.silverThreshold = silverThreshold;
            this.goldThreshold = goldThreshold;
            // int.MaxValue marks no medal until a threshold is met.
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

        public int BallsHit { get; private set; }

        public int BallsHitsBonus
        {
            // For example, 7 balls hit at 5 per ball gives 35.
            get { return BallsHit * bonusPerBallHit; }
        }

        public int Finish { get; private set; }
        public string FinishText { get; private set; }
        public Medal MedalAwarded { get; private set; }
        public float NormalisedFinish { get; private set; }
        public int Tipped { get; private set; }

        public void RecordBallHit()
        {
            BallsHit++;
        }

        public void RecordPinTipped()
        {
            var tippedBeforeIncrement = Tipped++;
            // Only exact matches count: with thresholds 10, 20 and 30, the 10th pin gives bronze
            // and the 20th silver. If two thresholds are equal, only the first in this order
            // fires.
            if (Tipped == bronzeThreshold)
            {
                Finish = 3;
                FinishText = TempTranslationsProvider.Get("CareerEventInGame.BronzeMedalist");
                NormalisedFinish = 0.25f;
                MedalAwarded = Medal.Bronze;
                wonBronze();
            }
            else if (Tipped == silverThreshold)
            {
                Finish = 2;
                FinishText = TempTranslationsProvider.Get("CareerEventInGame.SilverMedalist");
                NormalisedFinish = 0.5f;
                MedalAwarded = Medal.Silver;
                wonSilver();
            }
            else if (Tipped == goldThreshold)
            {
                Finish = 1;
                FinishText = TempTranslationsProvider.Get("CareerEventInGame.GoldMedalist");
                NormalisedFinish = 1.0f;
                MedalAwarded = Medal.Gold;
                wonGold();
            }

            // Fires only on the tip that crosses the best: with a best of 12, going from 12 to 13
            // fires and 13 to 14 does not. With no stored best it never fires.
            if (personalBest != null &&
                tippedBeforeIncrement <= (int) personalBest &&
                Tipped > (int) personalBest)
                newPersonalBest();
        }

        /// <summary>
        /// Restores the counters and medal state only; the personal best and thresholds stay as
        /// constructed.
        /// </summary>
        public void Recover(SkittlesScorerGameState state)
        {
            BallsHit = state.BallsHit;
            Finish = state.Finish;
            FinishText = state.FinishText;
            MedalAwarded = (Medal) state.MedalAwarded;
            NormalisedFinish = state.NormalisedFinish;
            Tipped = state.Tipped;
        }

        public SkittlesScorerGameState SaveGameState()
        {
            return new SkittlesScorerGameState
            {
                BallsHit = BallsHit,
                Finish = Finish,
                FinishText = FinishText,
                MedalAwarded = (int) MedalAwarded,
                NormalisedFinish = NormalisedFinish,
                Tipped = Tipped
            };
        }
    }
}
