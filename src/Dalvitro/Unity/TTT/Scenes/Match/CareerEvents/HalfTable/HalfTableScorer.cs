/*
 * Keeps score for the half-table event. Each hit adds its base points times the multiplier, which
 * goes up by one per hit and returns to zero on a miss or fault. When a hit takes the score across
 * a medal threshold, the finish, text and medal are set and the matching event is raised; crossing
 * a stored personal best raises NewPersonalBest. State can be saved to and restored from
 * HalfTableScorerGameState.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable
{
    using Dalvitro.Unity.TTT.DTO;
    using Dalvitro.Unity.TTT.Interfaces;

    public class HalfTableScorer
    {
        private readonly int bronzeThreshold;
        private readonly int[] faultBonuses;
        private readonly int goldThreshold;
        private readonly int? personalBest;
        private readonly int silverThreshold;

        private int multiplier;
        /// <summary>
        /// The current run of hits. ContiguousHits holds the longest run so far.
        /// </summary>
        private int contiguousHits;

        public HalfTableScorer( int? personalBest, int bronzeThreshold, int silverThreshold, int goldThreshold, int[] faultBonuses
            )
        {
            this.personalBest = personalBest;
            this.bronzeThreshold = bronzeThreshold;
            this.silverThreshold = silverThreshold;
            this.goldThreshold = goldThreshold;
            this.faultBonuses = faultBonuses;

            // Finish stays at int.MaxValue until a medal threshold is crossed.
            Finish = int.MaxValue;
            FinishText = TempTranslationsProvider.Get( "CareerEventInGame.OutOfMedals" );
            Multiplier = 0;
        }

        /// <summary>
        /// Every event starts with an empty handler, so it can be raised without subscribers.
        /// </summary>
        public event System.Action<int> MultiplierChanged = a => { };

        public event System.Action NewPersonalBest = () => { };

        public event System.Action WonBronze = () => { };

        public event System.Action WonGold = () => { };

        public event System.Action WonSilver = () => { };

        public int ContiguousHits { get; private set; }

        public int Faults { get; private set; }

        public int FaultsBonus
        {
            // The bonus is looked up by fault count, and a count past the array gives 0. Example:
            // {50, 20} gives 50 for no faults, 20 for one and 0 for two or more.
            get { return Faults > faultBonuses.Length - 1 ? 0 : faultBonuses[Faults]; }
        }

        public int Finish { get; private set; }

        public string FinishText { get; private set; }

        public int MaxMultiplier { get; private set; }

        public Medal MedalAwarded { get; private set; }

        public int Multiplier
        {
            get { return multiplier; }
            private set
            {
                var currentMultiplier = multiplier;
                multiplier = value;
                if ( multiplier > MaxMultiplier ) MaxMultiplier = multiplier;
                // MultiplierChanged is raised only when the value actually changes, so the
                // constructor's reset to 0 raises nothing.
                if (currentMultiplier != value) MultiplierChanged( multiplier );
            }
        }

        public float NormalisedFinish { get; private set; }

        public int Score { get; private set; }

        public void RecordFault()
        {
            contiguousHits = 0;

            Multiplier = 0;
            Faults++;
        }

        public void RecordLargeHit()
        {
            // Base points fall as target size rises: 100 for small, 25 for medium, 10 for large.
            RecordHit( 10 );
        }

        public void RecordMediumHit()
        {
            RecordHit( 25 );
        }

        public void RecordMiss()
        {
            contiguousHits = 0;
            
            Multiplier = 0;
        }

        public void RecordSmallHit()
        {
            RecordHit( 100 );
        }

        private void RecordHit( int points )
        {
            if ( ++contiguousHits > ContiguousHits )
            {
                ContiguousHits = contiguousHits;
            }

            // The multiplier is raised before it is applied. Example: Score 90 with multiplier 2
            // plus a small hit gives multiplier 3 and 90 + 300 = 390.
            var replacementScore = Score + points * ( ++Multiplier );

            // Each threshold is compared as old score below and new score at or above, so each
            // medal fires once. A single hit that crosses several thresholds fires them from
            // bronze to gold, leaving the gold values in place.
            if ( Score < bronzeThreshold && replacementScore >= bronzeThreshold )
            {
                Finish = 3;
                FinishText = TempTranslationsProvider.Get( "CareerEventInGame.BronzeMedalist" );
                NormalisedFinish = 0.25f;
                MedalAwarded = Medal.Bronze;
                WonBronze();
            }

            if ( Score < silverThreshold && replacementScore >= silverThreshold )
            {
                Finish = 2;
                FinishText = TempTranslationsProvider.Get( "CareerEventInGame.SilverMedalist" );
                NormalisedFinish = 0.5f;
                MedalAwarded = Medal.Silver;
                WonSilver();
            }

            if ( Score < goldThreshold && replacementScore >= goldThreshold )
            {
                Finish = 1;
                FinishText = TempTranslationsProvider.Get( "CareerEventInGame.GoldMedalist" );
                NormalisedFinish = 1;
                MedalAwarded = Medal.Gold;
                WonGold();
            }

            // Fires only when the score goes from at or below the stored best to strictly above
            // it.
            if ( personalBest != null && Score <= personalBest.GetValueOrDefault() && replacementScore > personalBest.GetValueOrDefault() )
            {
                NewPersonalBest();
            }

            Score = replacementScore;
        }

        public void Recover( HalfTableScorerGameState state )
        {
            ContiguousHits = state.ContiguousHits;
            Faults = state.Faults;
            Finish = state.Finish;
            FinishText = state.FinishText;
            MaxMultiplier = state.MaxMultiplier;
            MedalAwarded = (Medal) state.MedalAwarded;
            // The backing field is written directly, so restoring does not raise
            // MultiplierChanged.
            multiplier = state.Multiplier;
            NormalisedFinish = state.NormalisedFinish;
            Score = state.Score;
        }

        public HalfTableScorerGameState SaveGameState()
        {
            return new HalfTableScorerGameState
            {
                ContiguousHits = ContiguousHits,
                Faults = Faults,
                Finish = Finish,
                FinishText = FinishText,
                MaxMultiplier = MaxMultiplier,
                MedalAwarded = (int) MedalAwarded,
                Multiplier = multiplier,
                NormalisedFinish = NormalisedFinish,
                Score = Score
            };
        }
    }
}
