/*
 * Decides which player may score a target when both aim at it. Each side holds at most one pending
 * claim, and a new claim on the same target as the other side's wins only with a strictly earlier
 * hit time, so a tie goes to the claim already held. Setting either claim to a non-null value
 * reports its target through onClaimStaked. Local outcomes reach subclasses through OnP1WillHit
 * and ClearP1, remote ones through OnP2WillHit.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.Domain
{
    using System;
    using Interfaces;
    using Networking.Commands;

    public abstract class ClaimsManager : YObject
    {
        protected readonly INetwork network;
        private readonly Action<byte> onClaimStaked;
        private Claim _p1Claim;
        private Claim _p2Claim;

        protected ClaimsManager(IDisposer disposer, INetwork network, Action<byte> onClaimStaked) : base(disposer)
        {
            this.network = network;
            this.onClaimStaked = onClaimStaked;
        }

        public Claim P1Claim
        {
            get { return _p1Claim; }
            protected set
            {
                _p1Claim = value;
                if (_p1Claim != null) onClaimStaked(_p1Claim.TargetId);
            }
        }

        public Claim P2Claim
        {
            get { return _p2Claim; }
            private set
            {
                _p2Claim = value;
                if (_p2Claim != null) onClaimStaked(_p2Claim.TargetId);
            }
        }

        public void ClearP2()
        {
            P2Claim = null;
        }

        public abstract void ClearP1();

        /// <summary>
        /// Example: P2 holds target 3 due at 12.400 s. A P1 claim on target 3 due at 12.300 s
        /// clears P2 and takes the target; one due at 12.400 s or later leaves P1 with no claim,
        /// and OnP1WillHit is not called.
        /// </summary>
        public void P1WillHit(byte targetId, DateTime hitTime)
        {
            if (P2Claim == null || P2Claim.TargetId != targetId)
                P1Claim = new Claim(targetId, hitTime);
            else if (P2Claim.HitTime > hitTime)
            {
                P2Claim = null;
                P1Claim = new Claim(targetId, hitTime);
            }
            else
            {
                P1Claim = null;
                return;
            }

            OnP1WillHit();
        }

        /// <summary>
        /// Mirrors P1WillHit, except that OnP2WillHit runs even when P2 loses, and a P2 win goes
        /// through ClearP1.
        /// </summary>
        public void P2WillHit(ushort claimId, byte targetId, DateTime hitTime)
        {
            if (P1Claim == null || P1Claim.TargetId != targetId)
                P2Claim = new Claim(claimId, targetId, hitTime);
            else if (P1Claim.HitTime > hitTime)
            {
                P2Claim = new Claim(claimId, targetId, hitTime);
                ClearP1();
            }
            else
            {
                P2Claim = null;
            }

            OnP2WillHit(claimId);
        }

        public void RevokeP1Claim()
        {
            if (P1Claim == null) return;
            // The Id is read from the claim, so the claim can only be cleared after the command is
            // built.
            network.Send(new GlassTableClaimRevokedCommand(P1Claim.Id));
            network.ForceDispatch();
            P1Claim = null;
        }

        public void RevokeP2Claim(ushort claimId)
        {
            if (P2Claim == null) return;
            // A revoke carrying another id is ignored, so a stale revoke cannot drop a newer P2
            // claim.
            if (P2Claim.Id == claimId) P2Claim = null;
        }

        protected virtual void OnP2WillHit(ushort claimId)
        {
        }

        protected abstract void OnP1WillHit();
    }
}
