/*
 * Wires up the host side of the glass-table event on the generic GlassTableController base. It
 * supplies a HostClaimsManager and a HostTargetsController. It also overrides the preparation hook
 * so the targets controller gets prepared. All other behaviour comes from the base.
 */
using System;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.Domain
{
    public class GlassTableHostController : GlassTableController<HostTargetsController>
    {
        public GlassTableHostController(IDisposer disposer,
                                        INetwork network,
                                        IGlassTableView view,
                                        GlassTablePlayer1 player1,
                                        GlassTablePlayer2 player2,
                                        RemoteClock remoteClock,
                                        Action onTimerExpired) : base(disposer, network, view,
                                                                      player1, player2,
                                                                      remoteClock, onTimerExpired)
        {
        }

        protected override ClaimsManager CreateClaimsManager(INetwork network)
        {
            return new HostClaimsManager(this, network, OnClaimStaked);
        }

        protected override HostTargetsController CreateTargetsController(INetwork network, Func<float> getTimeRemaining)
        {
            // Unlike the guest, the host targets controller receives the remaining-time delegate
            // that the base supplies.
            return new HostTargetsController(this, network, getTimeRemaining,
                                             OnTargetsMoved,
                                             OnP1HitIceTarget,
                                             OnP2HitIceTarget);
        }

        /// <summary>
        /// Only the host overrides this hook, so target preparation happens on the host side alone.
        /// </summary>
        protected override void OnPrepare()
        {
            TargetsController.Prepare();
        }
    }
}
