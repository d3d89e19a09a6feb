/*
 * Host side of play. Before running the shared enter logic, it waits for the peer's ReadyCommand,
 * acknowledges it automatically and calls OnSynced. If no ReadyCommand arrives within 5 seconds,
 * it calls OnSyncTimeOut. When time is up it moves to the times-up state.
 */
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.States.Host
{
    public class PlayingState : Common.PlayingState
    {
        public PlayingState(GlassTableContext c) : base(c)
        {
        }

        public override void TimesUp()
        {
            C.TransitionTo_TimesUpState();
        }

        protected override void OnEnter()
        {
            Network.AutoAcknowledge<ReadyCommand>(cmd => { OnSynced(); })
                   .TimeOutAfter(5, OnSyncTimeOut)
                   .Run();
            base.OnEnter();
        }
    }
}
