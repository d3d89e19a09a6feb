/*
 * Chooses the end-of-match outcome in a league by calling hasPlayerWonLeague each time, rather
 * than keeping a last-match flag. When the league is won, a win or a loss both play a trophy
 * animation with a strategy chosen by career level, and Quit and Restart are hidden. Otherwise a
 * win plays the plain match animation, a loss plays nothing, and the buttons are shown. The
 * broadcast calls ask the same delegate again, independently of the animator calls. The strategy
 * last built is stored and freed in Dispose.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
    using Dalvitro.Unity.Extensions;
    using Dalvitro.Unity.TTT.Models;
    using Dalvitro.Unity.TTT.Scenes.Match.Models;
    using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
    using System;

    /// <summary>
    /// Displays the 3D models and the "Quit" and "Restart" buttons.
    /// </summary>
    public class LeagueMatchCompleteStrategy : IMatchCompleteStrategy
    {
        private readonly string eventName;

        /// <summary>
        /// Called on every animator and broadcast request, so its answer can differ between calls
        /// if league standings change in between.
        /// </summary>
        private readonly Func<bool> hasPlayerWonLeague;

        private readonly CareerLevel level;

        /// <summary>
        /// Null unless the league-won branch of either animator method has run.
        /// </summary>
        private ITournamentWonAnimationStrategy strategy;

        public LeagueMatchCompleteStrategy(CareerLevel level, string eventName, Func<bool> hasPlayerWonLeague)
        {
            this.level = level;
            this.eventName = eventName;
            this.hasPlayerWonLeague = hasPlayerWonLeague;
            this.DisplayQuitRestart = true;
        }

        public bool DisplayQuitRestart { get; private set; }

        public void Dispose()
        {
            this.strategy.DisposeIfNotNull();
        }

        public IMatchCompleteAnimator GetAnimatorForLoss(string name, TableScorer tableScorer,
            SummaryScoreCard scoreCard, IBat bat)
        {
            // A lost match can still finish with the league won, and then a separate animator is
            // used that takes no player name.
            if (this.hasPlayerWonLeague())
            {
                // Hiding the buttons here means the league-won animation ends without Quit and
                // Restart.
                this.DisplayQuitRestart = false;
                this.strategy = this.GetLostMatchWonLeagueStrategyForLevel();

                return new LeagueWonAfterLosingLastMatchAnimator(tableScorer, scoreCard, this.strategy);
            }
            // Set back to true so that a false left by an earlier league-won call does not carry
            // over.
            this.DisplayQuitRestart = true;

            return new NullMatchCompleteAnimator();
        }

        public IMatchCompleteAnimator GetAnimatorForWin(string name, TableScorer tableScorer,
            SummaryScoreCard scoreCard)
        {
            if (this.hasPlayerWonLeague())
            {
                this.DisplayQuitRestart = false;
                this.strategy = this.GetWonMatchWonLeagueStrategyForLevel();

                // The event name goes to the animator only for a won match; the lost-match league
                // animator has no such parameter.
                return new TournamentWonAnimator(name, this.eventName, tableScorer, scoreCard, this.strategy);
            }

            // Matches the loss path, which also shows the buttons when the league is not yet won.
            this.DisplayQuitRestart = true;

            return new MatchWonAnimator(name, tableScorer, scoreCard);
        }

        public void BroadcastEventForLoss()
        {
            // Sent for every loss, even one in which the league is clinched.
            Context.Eventing.BroadcastEvent(new MatchBroadcastEvents.HumanLosesMatch());
        }

        public void BroadcastEventForWin()
        {
            // A major win only when the delegate reports the league won at this moment; any other
            // win is minor.
            if (this.hasPlayerWonLeague())
            {
                Context.Eventing.BroadcastEvent(new MatchBroadcastEvents.HumanWinsMajorMatch());
            }
            else
            {
                Context.Eventing.BroadcastEvent(new MatchBroadcastEvents.HumanWinsMinorMatch());
            }
        }

        /// <summary>
        /// National and International return from inside the switch; every other level falls
        /// through to the club strategy below it.
        /// </summary>
        private ITournamentWonAnimationStrategy GetLostMatchWonLeagueStrategyForLevel()
        {
            switch (this.level)
            {
                case CareerLevel.National:
                    return new NationalLeagueWonAfterLosingLastMatchAnimationStrategy();
                case CareerLevel.International:
                    return new InternationalLeagueWonAfterLosingLastMatchAnimationStrategy();

            }
            return new ClubLeagueWonAfterLosingLastMatchAnimationStrategy();
        }

        /// <summary>
        /// Same level mapping as above, but for a league clinched by winning the match, which uses
        /// the full tournament-won animator.
        /// </summary>
        private ITournamentWonAnimationStrategy GetWonMatchWonLeagueStrategyForLevel()
        {
            switch (this.level)
            {
                case CareerLevel.National:
                    return new NationalLeagueWonAnimationStrategy();
                case CareerLevel.International:
                    return new InternationalLeagueWonAnimationStrategy();

            }
            return new ClubLeagueWonAnimationStrategy();
        }
    }
}
