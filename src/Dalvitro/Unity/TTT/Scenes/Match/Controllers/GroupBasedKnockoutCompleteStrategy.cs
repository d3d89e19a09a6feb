/*
 * Decides what follows the end of a career match: which animator plays, which broadcast event is
 * sent, and whether the Quit and Restart buttons stay visible. One flag, set by LostLastMatch or
 * WonLastMatch, separates ordinary matches from the event's last one, so it must be set before
 * GetAnimatorForWin or BroadcastEventForWin runs for that match. Only a win with the flag set
 * creates a trophy animation strategy, chosen by career level. That strategy is kept and released
 * in Dispose.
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
    public class GroupBasedKnockoutCompleteStrategy : IMatchCompleteStrategy
    {
        /// <summary>
        /// Read only by GetStrategyForLevel to choose the trophy animation.
        /// </summary>
        private readonly CareerLevel level;

        private readonly string eventName;

        /// <summary>
        /// Becomes true when either LostLastMatch or WonLastMatch is called and nothing resets it,
        /// so every later win counts as the last match.
        /// </summary>
        private bool lastMatch;

        /// <summary>
        /// Stays null until a last-match win builds a TournamentWonAnimator, so Dispose may run
        /// while it is unset.
        /// </summary>
        private ITournamentWonAnimationStrategy strategy;

        public GroupBasedKnockoutCompleteStrategy(CareerLevel level, string eventName)
        {
            this.level = level;
            this.eventName = eventName;
            this.lastMatch = false;
            // Buttons show by default; only WonLastMatch hides them.
            this.DisplayQuitRestart = true;
        }

        public bool DisplayQuitRestart { get; private set; }

        public void Dispose()
        {
            this.strategy.DisposeIfNotNull();
        }

        /// <summary>
        /// Losses here play no animation whatever the arguments, the bat included.
        /// </summary>
        public IMatchCompleteAnimator GetAnimatorForLoss(string name, TableScorer tableScorer,
            SummaryScoreCard scoreCard, IBat bat)
        {
            return new NullMatchCompleteAnimator();
        }

        public IMatchCompleteAnimator GetAnimatorForWin(string name, TableScorer tableScorer,
            SummaryScoreCard scoreCard)
        {
            if (!this.lastMatch)
            {
                return new MatchWonAnimator(name, tableScorer, scoreCard);
            }

            // Stored as well as passed on, so Dispose can free the trophy resources after the
            // animator has used them.
            this.strategy = this.GetStrategyForLevel();

            return new TournamentWonAnimator(name, this.eventName, tableScorer, scoreCard, this.strategy);
        }

        public void BroadcastEventForLoss()
        {
            Context.Eventing.BroadcastEvent(new MatchBroadcastEvents.HumanLosesMatch());
        }

        public void BroadcastEventForWin()
        {
            // The last match reports a major win; every earlier win reports a minor one.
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
            this.DisplayQuitRestart = true;
        }

        public void WonLastMatch()
        {
            this.lastMatch = true;
            // A won final hides Quit and Restart; a lost one keeps them.
            this.DisplayQuitRestart = false;
        }

        private ITournamentWonAnimationStrategy GetStrategyForLevel()
        {
            switch (this.level)
            {
                case CareerLevel.National:
                    return new NationalSpecialWonAnimationStrategy();
                case CareerLevel.International:
                    return new InternationalSpecialWonAnimationStrategy();
                // Any level other than National or International, Club included, gets the club
                // trophy.
                default:
                    return new ClubSpecialWonAnimationStrategy();
            }
        }
    }
}
