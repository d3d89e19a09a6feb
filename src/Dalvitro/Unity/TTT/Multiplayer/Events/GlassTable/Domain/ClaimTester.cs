/*
 * Polls every update for a claim whose time has come: it fetches the current claim through
 * getClaim and, when its HitTime is at or before the test time, reports the claim's target id to
 * onScheduledHit.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.Domain
{
    using System;
    using Lanrimex.Core;

    public class ClaimTester : YObject
    {
        private readonly Func<Claim> getClaim;
        private readonly Action<byte> onScheduledHit;

        public ClaimTester(IDisposer disposer, Func<Claim> getClaim, Action<byte> onScheduledHit) : base(disposer)
        {
            this.getClaim = getClaim;
            this.onScheduledHit = onScheduledHit;
            SubscribeToUpdate();
        }

        public void Test(DateTime time)
        {
            var claim = getClaim();
            if (claim == null) return;
            if (claim.HitTime > time) return;
            onScheduledHit(claim.TargetId);
        }

        protected override void OnUpdate()
        {
            // Testing 10 ms ahead lets a claim due within the next 10 ms fire on this update
            // instead of the next one.
            var time = UtcClock.Now.AddMilliseconds(10d);
            Test(time);
        }
    }
}
