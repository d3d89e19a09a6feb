/*
 * Both players have seen their bonuses and input is enabled. Whichever player asks to continue
 * first decides the next state, and quits or connection failures leave the continue flow. A P1
 * timer expiry has no override here, so it is ignored.
 */
namespace Dalvitro.Unity.TTT.UI.Multiplayer.MatchResults.States
{
    using Dalvitro.Unity.TTT.Interfaces.Ui;

    public class WaitingForBothPlayers : MatchResultsState
    {
        public WaitingForBothPlayers(MatchResultsContext c) : base(c)
        {
        }
        
        public override void Enter()
        {
            ((IPresentable) view).EnableInput();
        }
        
        public override void NetworkFailed()
        {
            TransitionTo(new NetworkFailed(c, new Disconnected(c)));
        }
        
        /// <summary>
        /// P1 is ready first, so the remaining wait is for P2. A P2 request instead leads to
        /// WaitingForP1.
        /// </summary>
        public override void P1RequestedContinue()
        {
            TransitionTo(new WaitingForP2(c));
        }
        
        public override void P1RequestedQuit()
        {
            TransitionTo(new P1Quit(c));
        }
        
        public override void P2Quit()
        {
            TransitionTo(new P2Quit(c));
        }
        
        public override void P2RequestedContinue()
        {
            TransitionTo(new WaitingForP1(c));
        }
    }
}
