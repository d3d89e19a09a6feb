/*
 * Handles claims on the host side. The host answers each guest strike with a response saying
 * whether a player 2 claim exists, and it announces its own player 1 strikes with a claim command.
 * ClearP1 only drops the claim, because nothing is kept pending here.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.Domain
{
    using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
    using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;

    using System;

    public class HostClaimsManager : ClaimsManager
    {
        public HostClaimsManager(IDisposer disposer, INetwork network, Action<byte> onClaimStaked)
            : base(disposer, network, onClaimStaked)
        {
        }

        public override void ClearP1()
        {
            base.P1Claim = null;
        }

        protected override void OnP2WillHit(ushort claimId)
        {
            // The strike is allowed only when a player 2 claim exists at the moment the response
            // is sent.
            var isStrikeAllowed = base.P2Claim != null;

            this.network.Send(new GlassTableClaimResponseCommand(
                claimId,
                isStrikeAllowed));

            this.network.ForceDispatch();
        }

        protected override void OnP1WillHit()
        {
            // P1Claim must be set, because its id, target and hit time are sent.
            this.network.Send(new GlassTableClaimTargetCommand(
                claimId: base.P1Claim.Id,
                targetId: base.P1Claim.TargetId,
                hitTime: base.P1Claim.HitTime));

            this.network.ForceDispatch();
        }
    }
}
