/*
 * Wires up the guest side of the glass-table event. It hands every constructor dependency to the
 * generic GlassTableController base. It supplies the base with a GuestClaimsManager and a
 * GuestTargetsController through the two factory overrides. Both are built with this controller as
 * their disposer and report back through the base's callbacks.
 */
using System;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.Domain
{
    public class GlassTableGuestController : GlassTableController<GuestTargetsController>
    {
        public GlassTableGuestController(IDisposer disposer,
                                         INetwork network,
                                         IGlassTableView view,
                                         GlassTablePlayer1 player1,
                                         GlassTablePlayer2 player2,
                                         RemoteClock remoteClock,
                                         Action onTimerExpired) : base(disposer, network, view,
                                                                       player1, player2, remoteClock, onTimerExpired)
        {
        }

        protected override ClaimsManager CreateClaimsManager(INetwork network)
        {
            // Claim stakes reach the base through OnClaimStaked, the same callback the host
            // variant uses.
            return new GuestClaimsManager(this, network, OnClaimStaked);
        }

        protected override GuestTargetsController CreateTargetsController(INetwork network,
                                                                          Func<float> getTimeRemaining)
        {
            // The targets controller reports moves and ice-target hits for each player through the
            // base's handlers.
            return new GuestTargetsController(this, network,
                                              OnTargetsMoved,
                                              OnP1HitIceTarget,
                                              OnP2HitIceTarget);
        }
    }
}
