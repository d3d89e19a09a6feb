/*
 * Guest side of the playing state. It sends a ready command that needs acknowledging. The
 * acknowledgement starts play through OnSynced. If none arrives within 5, OnSyncTimeOut moves the
 * match to out-of-sync. The base entry then re-enables the connection timeout and starts remote
 * time retrieval.
 */
using Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.States.Common;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.States.Guest
{
    public class PlayingState : Common.PlayingState
    {
        private Timer timer;

        public PlayingState(ZoneFightContext c) : base(c)
        {
        }

        protected override void OnEnter()
        {
            // The cast to INeedAcknowledging picks the Execute overload that allows OnAcknowledged
            // and TimeOutAfter to be chained.
            Network.Execute ( ( INeedAcknowledging ) new ReadyCommand() ).OnAcknowledged ( OnSynced ).TimeOutAfter ( 5, OnSyncTimeOut ).Run();
            base.OnEnter();
        }
    }

}
