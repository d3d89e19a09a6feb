/*
 * Match-complete rules for throwdown matches. A win gets a MatchWonAnimator, while a loss gets an
 * animator that shows nothing and ignores the bat. Each result broadcasts its own event, and quit
 * and restart are offered.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
    public class ThrowdownMatchCompleteStrategy : IMatchCompleteStrategy
    {
        public IMatchCompleteAnimator GetAnimatorForLoss(string name, TableScorer tableScorer, SummaryScoreCard scoreCard, IBat bat)
        {
            // With no loss animation, Display only invokes its callback.
            return new NullMatchCompleteAnimator();
        }

        public IMatchCompleteAnimator GetAnimatorForWin(string name, TableScorer tableScorer, SummaryScoreCard scoreCard)
        {
            return new MatchWonAnimator(name, tableScorer, scoreCard);
        }

        public void BroadcastEventForLoss()
        {
            Context.Eventing.BroadcastEvent(new MatchBroadcastEvents.HumanLosesMatch());
        }

        public void BroadcastEventForWin()
        {
            Context.Eventing.BroadcastEvent(new MatchBroadcastEvents.HumanWinsMinorMatch());
        }

        /// <summary>
        /// Always true, so quit and restart are shown.
        /// </summary>
        public bool DisplayQuitRestart
        {
            get { return true; }
        }

        public void Dispose()
        {
        }
    }
}
