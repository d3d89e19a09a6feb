/*
 * Picks the end-of-match behaviour for a knockout career event: the animator, the broadcast event
 * and whether Quit and Restart are shown. The caller marks the deciding match through
 * LostLastMatch or WonLastMatch before asking for the win animator or the win broadcast. Until
 * then every win plays the plain match animation and counts as minor. A win in the deciding match
 * creates a level-specific knockout trophy strategy, which this class holds and frees in Dispose.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
    using Dalvitro.Unity.Extensions;
    using Dalvitro.Unity.TTT.Models;
    using Dalvitro.Unity.TTT.Scenes.Match.Models;
    using Dalvitro.Unity.TTT.Scenes.Match.Widgets;

    /// <summary>
    /// Displays the "Quit" and "Restart" buttons.
    /// </summary>
    public class KnockoutMatchCompleteStrategy : IMatchCompleteStrategy
    {
        private readonly string eventName;

        private readonly CareerLevel level;

        /// <summary>
        /// Never cleared once set; any win after either LastMatch call is treated as the deciding
        /// one.
        /// </summary>
        private bool lastMatch;

        /// <summary>
        /// Null unless a deciding win has built a tournament animator.
        /// </summary>
        private ITournamentWonAnimationStrategy strategy;

        public KnockoutMatchCompleteStrategy(CareerLevel level, string eventName)
        {
            this.level = level;
            this.eventName = eventName;
            this.lastMatch = false;
            this.DisplayQuitRestart = true;
        }

        public bool DisplayQuitRestart { get; private set; }

        public void Dispose()
        {
            // Releases the trophy strategy handed to the TournamentWonAnimator.
            this.strategy.DisposeIfNotNull();
        }

        public IMatchCompleteAnimator GetAnimatorForLoss(string name, TableScorer tableScorer,
            SummaryScoreCard scoreCard, IBat bat)
        {
            // A knockout loss shows no animation; the bat and other arguments go unused.
            return new NullMatchCompleteAnimator();
        }

        public IMatchCompleteAnimator GetAnimatorForWin(string name, TableScorer tableScorer,
            SummaryScoreCard scoreCard)
        {
            if (!this.lastMatch)
            {
                return new MatchWonAnimator(name, tableScorer, scoreCard);
            }
            // A fresh strategy is created on each deciding-match call, chosen by level.
            this.strategy = this.GetStrategyForLevel();

            return new TournamentWonAnimator(name, this.eventName, tableScorer, scoreCard, this.strategy);

        }

        public void BroadcastEventForLoss()
        {
            Context.Eventing.BroadcastEvent(new MatchBroadcastEvents.HumanLosesMatch());
        }

        public void BroadcastEventForWin()
        {
            // The result follows lastMatch alone, so it matches the animator choice only if the
            // LastMatch call came first.
            if (this.lastMatch)
            {
                Context.Eventing.BroadcastEvent(new MatchBroadcastEvents.HumanWinsMajorMatch());
            }
            else
            {
                Context.Eventing.BroadcastEvent(new MatchBroadcastEvents.HumanWinsMinorMatch());
            }
        }

        public void LostLastMatch()
        {
            this.lastMatch = true;
            // After a lost final the player can still quit or restart.
            this.DisplayQuitRestart = true;
        }

        public void WonLastMatch()
        {
            this.lastMatch = true;
            // A won final removes Quit and Restart.
            this.DisplayQuitRestart = false;
        }

        private ITournamentWonAnimationStrategy GetStrategyForLevel()
        {
            switch (this.level)
            {
                case CareerLevel.National:
                    return new NationalKnockoutWonAnimationStrategy();
                case CareerLevel.International:
                    return new InternationalKnockoutWonAnimationStrategy();
                // Every level besides National and International gets the club knockout trophy.
                default:
                    return new ClubKnockoutWonAnimationStrategy();
            }
        }
    }
}
