using System;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Interfaces;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Squares
{
    /// <summary>
    /// Tracks faults, rallies and medals for Squares.
    /// </summary>
    public class SquaresScorer
    {
        #region events

        /// <summary>
        /// When the player falls below the threshold for the bronze medal.
        /// </summary>
        public event Action LostBronze
        {
            // Handlers start as empty delegates, so raising an event never meets null unless every
            // handler is removed.
            add => lostBronze += value;
            remove => lostBronze -= value;
        }

        /// <summary>
        /// When the player falls below the threshold for the gold medal.
        /// </summary>
        public event Action LostGold
        {
            add => lostGold += value;
            remove => lostGold -= value;
        }

        /// <summary>
        /// When the player falls below the threshold for the silver medal.
        /// </summary>
        public event Action LostSilver
        {
            add => lostSilver += value;
            remove => lostSilver -= value;
        }

        #endregion
        #region properties

        /// <summary>
        /// How many faults have been recorded.
        /// </summary>
        public int Faults { get; private set; }

        /// <summary>
        /// The finishing position: 1 to 3 for a medal; otherwise a large number.
        /// </summary>
        public int Finish { get; private set; }

        /// <summary>
        /// Translated text for the finishing position.
        /// </summary>
        public string FinishText { get; private set; }

        /// <summary>
        /// Longest amount of successful consecutive returns.
        /// </summary>
        public int LongestRally { get; private set; }

        /// <summary>
        /// Convenience method to the bonus.
        /// </summary>
        public int LongestRallyBonus => LongestRally * bonusPerReturn;

        /// <summary>
        /// Medal given at the end of a game for a savable model instance; see <see cref="Medal"/>.
        /// </summary>
        public Medal MedalAwarded { get; private set; }

        /// <summary>
        /// Normalised value for the league position in a game for a savable model instance. Higher is better.
        /// </summary>
        public float NormalisedFinish { get; private set; }

        #endregion
        #region fields

        /// <summary>The bonus granted for each return in the longest rally.</summary>
        readonly int bonusPerReturn;

        /// <summary>If <see cref="Faults"/> are less than or equal to this, the bronze medal is awarded.</summary>
        readonly int bronzeThreshold;

        /// <summary> If <see cref="Faults"/> are less than or equal to this, the gold medal is awarded.</summary>
        readonly int goldThreshold;

        /// <summary>If <see cref="Faults"/> are less than or equal to this, the silver medal is awarded.</summary>
        readonly int silverThreshold;

        /// <summary>Raised when the bronze medal is lost.</summary>
        Action lostBronze = () => { };

        /// <summary>Raised when the gold medal is lost.</summary>
        Action lostGold = () => { };

        /// <summary>Raised when the silver medal is lost.</summary>
        Action lostSilver = () => { };

        /// <summary>
        /// How long our rally is.
        /// </summary>
        int returns;

        #endregion

        /// <summary>
        /// Starts the player on the gold medal.
        /// </summary>
        /// <param name="bonusPerReturn">The bonus granted for each return in the longest rally.</param>
        /// <param name="bronzeThreshold">If <see cref="Faults"/> are less than or equal to this, the bronze medal is awarded.</param>
        /// <param name="silverThreshold">If <see cref="Faults"/> are less than or equal to this, the silver medal is awarded.</param>
        /// <param name="goldThreshold">If <see cref="Faults"/> are less than or equal to this, the gold medal is awarded.</param>
        public SquaresScorer(int bonusPerReturn, int bronzeThreshold, int silverThreshold, int goldThreshold)
        {
            // Thresholds are expected as gold < silver < bronze. Each medal is lost exactly when
            // Faults reaches its threshold + 1.
            this.bonusPerReturn = bonusPerReturn;
            this.bronzeThreshold = bronzeThreshold;
            this.silverThreshold = silverThreshold;
            this.goldThreshold = goldThreshold;

            // Play starts at gold, so the state matches a fault count of zero.
            Finish = 1;

            FinishText = TempTranslationsProvider.Get("CareerEventInGame.GoldMedalist");

            NormalisedFinish = 1;

            MedalAwarded = Medal.Gold;
        }

        /// <summary>
        /// Resets the rally for a new point.
        /// </summary>
        public void PointComplete() => returns = 0;

        /// <summary>
        /// Drops the player down a medal each time a threshold is passed.
        /// </summary>
        public void RecordFault()
        {
            Faults++;

            // The checks use equality, so each drop happens once. Bronze is tested first, so if
            // thresholds coincide, the lowest outcome wins and the other events are skipped.
            if (Faults == bronzeThreshold + 1)
            {
                // int.MaxValue marks having no medal, and NormalisedFinish becomes 0.
                Finish = int.MaxValue;
                
                FinishText = TempTranslationsProvider.Get("CareerEventInGame.OutOfMedals");
                
                NormalisedFinish = 0;
                
                MedalAwarded = Medal.None;

                lostBronze();
            }
            else if (Faults == silverThreshold + 1)
            {
                Finish = 3;
                
                FinishText = TempTranslationsProvider.Get("CareerEventInGame.BronzeMedalist");
                
                // Bronze is set to 0.25 rather than 1/3.
                NormalisedFinish = .25f;
                
                MedalAwarded = Medal.Bronze;
                
                lostSilver();
            }
            else if (Faults == goldThreshold + 1)
            {
                Finish = 2;

                FinishText = TempTranslationsProvider.Get("CareerEventInGame.SilverMedalist");
                
                // Silver gives 1/2, so 0.5.
                NormalisedFinish = 1/(float)Finish;

                MedalAwarded = Medal.Silver;

                lostGold();
            }
        }

        /// <summary>
        /// Build up a long rally.
        /// </summary>
        public void RecordReturn()
        {
            // The pre-increment means the first return makes a rally of 1. LongestRally updates as
            // the rally grows, not only when the point ends.
            if (++returns > LongestRally) LongestRally = returns;
        }

        /// <summary>
        /// Updates the scorer to match where the player left off.
        /// </summary>
        /// <param name="state">Where the player left off.</param>
        public void Recover(SquaresScorerGameState state)
        {
            // The current rally count is not restored, so a resumed session starts a new rally.
            Faults = state.Faults;
            Finish = state.Finish;
            FinishText = state.FinishText;
            LongestRally = state.LongestRally;
            // The medal is stored as its integer value and must be cast back consistently with the
            // save.
            MedalAwarded = (Medal)state.MedalAwarded;
            NormalisedFinish = state.NormalisedFinish;
        }
        
        /// <summary>
        /// Spawns a suspended state of this session.
        /// </summary>
        /// <returns>Store for the current scoring.</returns>
        public SquaresScorerGameState SaveGameState()
        {
            // The current rally in progress is not saved; only the longest is.
            return new SquaresScorerGameState
            {
                Faults = Faults,
                Finish = Finish,
                FinishText = FinishText,
                LongestRally = LongestRally,
                MedalAwarded = (int) MedalAwarded,
                NormalisedFinish = NormalisedFinish,
            };
        }
    }
}
