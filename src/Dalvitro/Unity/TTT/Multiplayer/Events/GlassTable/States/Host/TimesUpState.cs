/*
 * Host side of times-up. After the shared enter logic, it sends Player 1's score in a
 * GlassTableResultsCommand and expects the same command type back. The returned score is applied
 * to Player 2's score card. The 5-second timeout does nothing, so Player 2's score stays as it was
 * if no reply arrives.
 */
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.States.Host
{
    public class TimesUpState : Common.TimesUpState
    {
        public TimesUpState(GlassTableContext c) : base(c) { }

        private void OnResultsReceived(GlassTableResultsCommand cmd)
        {
            C.Model.Player2.ScoreCard.UpdateWith(cmd.Score);
        }

        protected override void OnEnter()
        {
            base.OnEnter();

            var score = C.Model.Player1.ScoreCard.Score;
            Network.Execute(new GlassTableResultsCommand(score))
                   .ExpectResponse<GlassTableResultsCommand>(OnResultsReceived)
                   .TimeOutAfter(5, () => { /* nothing to do */ })
                   .Run();
        }
    }
}
