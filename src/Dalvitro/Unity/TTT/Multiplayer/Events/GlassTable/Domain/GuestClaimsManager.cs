/*
 * Handles claims on the guest side. When local player 1 is about to hit, a claim command for the
 * current claim is sent and kept as pending. The host's response then confirms the claim or clears
 * it. A response is ignored, with a warning, when there is no claim or its id does not match.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.Domain
{
    using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
    using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;

    using System;

    public class GuestClaimsManager : ClaimsManager
    {
        /// <summary>
        /// Kept so that ClearP1 can cancel a claim command that is still in flight.
        /// </summary>
        private GlassTableClaimTargetCommand pendingCommand;

        public GuestClaimsManager(IDisposer disposer, INetwork network, Action<byte> onClaimStaked)
            : base(disposer, network, onClaimStaked)
        {
            network.SubscribeTo<GlassTableClaimResponseCommand>(OnResponseReceived, base.DisposeToken);
        }

        public override void ClearP1()
        {
            if (this.pendingCommand != null)
                this.pendingCommand.Cancel();
            this.pendingCommand = null;

            base.P1Claim = null;
        }

        private void OnResponseReceived(GlassTableClaimResponseCommand cmd)
        {
            // A response that arrives after ClearP1 is dropped here.
            if (base.P1Claim == null)
            {
                M.LogWarning("Received a response when we have no pending claim: {0}", cmd.ClaimId);
                return;
            }

            if (cmd.ClaimId != base.P1Claim.Id)
            {
                M.LogWarning("Received an unexpected response: {0} vs {1}", cmd.ClaimId, base.P1Claim.Id);
                return;
            }

            // An allowed strike leaves the claim in place, while a refused one removes it.
            if (!cmd.IsStrikeAllowed)
                base.P1Claim = null;
        }

        protected override void OnP1WillHit()
        {
            // P1Claim must be set before this runs, because its id, target and hit time go into
            // the command.
            this.pendingCommand = new GlassTableClaimTargetCommand(
                claimId: base.P1Claim.Id,
                targetId: base.P1Claim.TargetId,
                hitTime: base.P1Claim.HitTime);

            base.network.Send(this.pendingCommand);
            base.network.ForceDispatch();
        }
    }
}
