/*
 * Runs the match intro. On entry it builds a matchup of the two players and has the view enter the
 * arena. When that finishes, it syncs with the peer over the network. On success it flies down to
 * the table and moves to waiting-to-start; on failure it moves to the out-of-sync state. Each
 * step's token is kept in a field so OnLeave can dispose whatever was started.
 */
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;
using Dalvitro.Unity.TTT.UI.Match.Interfaces;

namespace Dalvitro.Unity.TTT.UI.Match.CommonStates
{
    public class MatchStartingState : MatchState
    {
        /// <summary>
        /// Each of these fields stays null until its step starts, so leaving early must tolerate
        /// nulls.
        /// </summary>
        PipelineToken enteringArena;
        PipelineToken flyDownToTable;
        IDisposeToken synchToken;
        IMatchup matchup;

        public MatchStartingState(IMatchStateMachine sm, IMatchStatePresenter p) : base(sm, p)
        {
        }
        
        void OnArenaEntered()
        {
            // The first callback continues the intro, and the second sends the machine to the
            // out-of-sync state.
            synchToken = network.Synchronise(new EventLoadedCommand(), 10, OnSynchronised, () => sm.TransitionTo_OutOfSync(), false);
        }

        void OnSynchronised()
        {
            Chains.Start
                  .With(oc => flyDownToTable = view.FlyDownToTable(matchup, vm.GetScorerModel(), oc))
                  .Then(() => sm.TransitionTo_WaitingToStartMatch())
                  .Run();
        }

        protected override void OnLeave()
        {
            enteringArena.DisposeIfNotNull();
            synchToken.DisposeIfNotNull();
            flyDownToTable.DisposeIfNotNull();
            // The matchup is created in OnEnter and disposed here, so it lives only while this
            // state is active.
            matchup.DisposeIfNotNull();
        }

        protected override void OnEnter()
        {
            matchup = SL.Get<IScreenFactory>().Multiplayer.CreateMatchup(model.Player1, model.Player2);
            
            enteringArena = view.EnterArena(matchup, model.Rotated, OnArenaEntered);
        }
    }
}
