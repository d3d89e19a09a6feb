/*
 * Guest side of play. On entry it sends a ready command, starting play when it is acknowledged or
 * going out of sync after a timeout of 5. It also listens for a results command. Once time is up
 * it waits on a timer of 4 for those results before moving to times-up on its own.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.States.Guest
{
    using Common;
    using Dalvitro.Unity.Extensions;
    using Networking.Commands;

    public class PlayingState : Common.PlayingState
    {
        private Timer timer;
        public PlayingState(GlassTableContext c) : base(c) {}

        public override void TimesUp()
        {
            timer = new Timer(4, OnTimedOutWaitingForHostEventToComplete).DisposeWith(this);
            timer.Start();
        }

        private void OnResultsReceived(GlassTableResultsCommand cmd)
        {
            timer.DisposeIfNotNull();

            // Player2 is the other side here, so its score card takes the received score before
            // this side's own score is sent back.
            C.Model.Player2.ScoreCard.UpdateWith(cmd.Score);

            var p1Score = C.Model.Player1.ScoreCard.Score;
            Network.Send(new GlassTableResultsCommand(p1Score));
            Network.ForceDispatch();
            C.TransitionTo_TimesUpState();
        }

        private void OnTimedOutWaitingForHostEventToComplete()
        {
            C.TransitionTo_TimesUpState();
        }

        protected override void OnEnter()
        {
            Network
                .Execute(new ReadyCommand())
                .OnAcknowledged(OnSynced)
                .TimeOutAfter(5, OnSyncTimeOut)
                .Run();

            Network.SubscribeTo<GlassTableResultsCommand>(OnResultsReceived, this);
            base.OnEnter();
        }
    }
}
