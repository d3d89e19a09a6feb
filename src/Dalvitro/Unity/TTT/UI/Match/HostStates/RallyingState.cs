/*
 * Host-side rallying state that sends each scoring decision to the guest over the network before
 * handing it to the shared rallying logic. Every override sends one command through Send and then
 * calls the base method of the same name. Game, point and match results also carry a score
 * snapshot read from model.ScoreCard.
 */
namespace Dalvitro.Unity.TTT.UI.Match.HostStates
{
    using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;
    using Dalvitro.Unity.TTT.Scenes.Match.Models;
    using Dalvitro.Unity.TTT.UI.Match.CommonStates;
    using Dalvitro.Unity.TTT.UI.Match.Interfaces;

    public class RallyingState : CommonStates.RallyingState
    {
        public RallyingState(IMatchStateMachine sm, IMatchStatePresenter p) : base(sm, p)
        {
        }

        // Commands are sent first, then the match is updated

        public override void GamePoint()
        {
            Send(new GamePointCommand());
            base.GamePoint();
        }

        public override void LetServe()
        {
            Send(new LetServeCommand());
            base.LetServe();
        }

        public override void MatchPoint()
        {
            Send(new MatchPointCommand());
            base.MatchPoint();
        }

        /// <summary>
        /// The winner is passed as a byte: 1 from the P1 overrides and 2 from the P2 overrides.
        /// </summary>
        public override void P1WinsGame()
        {
            SendGameWonCommand(1);
            base.P1WinsGame();
        }

        /// <summary>
        /// The scoreCard from the event is copied into the command's last four fields and also
        /// passed unchanged to the base method.
        /// </summary>
        public override void P1WinsMatch(ISimpleScoreCard scoreCard)
        {
            SendMatchWonCommand(1, scoreCard);
            base.P1WinsMatch(scoreCard);
        }

        public override void P1WinsPoint()
        {
            SendPointWonCommand(1);
            base.P1WinsPoint();
        }

        public override void P2WinsGame()
        {
            SendGameWonCommand(2);
            base.P2WinsGame();
        }

        public override void P2WinsMatch(ISimpleScoreCard scoreCard)
        {
            SendMatchWonCommand(2, scoreCard);
            base.P2WinsMatch(scoreCard);
        }

        public override void P2WinsPoint()
        {
            SendPointWonCommand(2);
            base.P2WinsPoint();
        }

        public override void ReplayPoint()
        {
            Send(new ReplayPointCommand());
            base.ReplayPoint();
        }

        public override void SuddenDeath()
        {
            Send(new SuddenDeathCommand());
            base.SuddenDeath();
        }

        public override void TieBreak()
        {
            Send(new TieBreakCommand());
            base.TieBreak();
        }

        void SendGameWonCommand(byte winner)
        {
            // The snapshot is read while the command is built, before base.P1WinsGame or
            // base.P2WinsGame runs, so it carries whatever the model held at that moment. Field
            // order is winner, then P1 games and points, then P2 games and points.
            var p1 = model.ScoreCard.Player1;
            var p2 = model.ScoreCard.Player2;

            Send(
                new GameWonCommand(
                    winner,
                    p1.GamesWon,
                    p1.PointsWon,
                    p2.GamesWon,
                    p2.PointsWon
                ));
        }

        /// <summary>
        /// After the model snapshot come the four values of the scoreCard argument, each cast to
        /// byte. Each must fit in 0 to 255 for the cast to keep its value.
        /// </summary>
        void SendMatchWonCommand(byte winner, ISimpleScoreCard scoreCard)
        {
            var p1 = model.ScoreCard.Player1;
            var p2 = model.ScoreCard.Player2;

            Send(
                new MatchWonCommand(
                    winner,
                    p1.GamesWon,
                    p1.PointsWon,
                    p2.GamesWon,
                    p2.PointsWon,
                    (byte) scoreCard.P1.Games,
                    (byte) scoreCard.P1.Points,
                    (byte) scoreCard.P2.Games,
                    (byte) scoreCard.P2.Points
                ));
        }

        /// <summary>
        /// Same layout as the game-won command. The snapshot is likewise taken before
        /// base.P1WinsPoint or base.P2WinsPoint runs.
        /// </summary>
        void SendPointWonCommand(byte winner)
        {
            var p1 = model.ScoreCard.Player1;
            var p2 = model.ScoreCard.Player2;

            Send(
                new PointWonCommand(
                    winner,
                    p1.GamesWon,
                    p1.PointsWon,
                    p2.GamesWon,
                    p2.PointsWon
                ));
        }
    }
}
