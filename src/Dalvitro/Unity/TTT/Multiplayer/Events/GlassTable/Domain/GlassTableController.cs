/*
 * Runs a Glass Table match from the local player's side. Prepare builds the claims manager, a
 * tester for P2's claims, a 60000 ms event timer, the targets controller and both player
 * controllers; Play starts them and subscribes to the remote claim, revoke and hit commands; Stop
 * tears them down. Predicted P1 shots become claims through TestHitData, and a claim scores only
 * if P1 still holds it when the ball reaches the glass. Remote claims are settled by the same
 * ClaimsManager and fire when ClaimTester finds their time reached. Subclasses supply the claims
 * manager and targets controller and call the protected hooks.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.Domain
{
    using System;
    using Interfaces;
    using Dalvitro.Unity.Extensions;
    using Networking.Commands;
    using Lanrimex.Core;

    public abstract class GlassTableController<TTargetsController> : YObject, IGlassTableController
        where TTargetsController : TargetsController
    {
        private const int extraTimeDuration = 20000;
        private const int standardDuration = 60000;

        private readonly INetwork network;
        private readonly Action onTimerExpired;
        private readonly GlassTablePlayer1 player1;
        private readonly GlassTablePlayer2 player2;
        private readonly RemoteClock remoteClock;
        private readonly IGlassTableView view;
        private ClaimsManager claimsManager;
        private EventTimer eventTimer;
        private ActionsToken networkToken;
        private GlassTableP1Controller p1Controller;
        private ClaimTester p2ClaimTester;
        private GlassTableP2Controller p2Controller;
        protected TTargetsController TargetsController;
        private FreezeController freezeController;

        protected GlassTableController(IDisposer disposer, INetwork network, IGlassTableView view,
            GlassTablePlayer1 player1, GlassTablePlayer2 player2, RemoteClock remoteClock, Action onTimerExpired)
            : base(disposer)
        {
            this.network = network;
            this.view = view;
            this.player1 = player1;
            this.player2 = player2;
            this.remoteClock = remoteClock;
            this.onTimerExpired = onTimerExpired;
        }

        /// <summary>
        /// Returns the elapsed share of Duration: 45000 ms left of 60000 gives 15000 / 60000 =
        /// 0.25. This needs Prepare to have run first, because eventTimer is created there.
        /// </summary>
        public float NormalisedTimeRemaining
        {
            get
            {
                var duration = eventTimer.Duration;
                var timeRemaining = eventTimer.TimeRemaining;
                var timeElapsed = (duration - timeRemaining).Floor();
                return timeElapsed/(float) duration;
            }
        }

        public void DisplayTarget(int i)
        {
            TargetsController.Display(i);
        }

        /// <summary>
        /// Stop disposes p1Controller and sets it to null, so a new one is built here before play
        /// resumes. The FreezeController is rebuilt as well, so that it freezes the new instance.
        /// The timer gets the 20000 ms duration but is not started here.
        /// </summary>
        public void ExtraTime(Action oc)
        {
            claimsManager.ClearP1();
            claimsManager.ClearP2();
            eventTimer.Duration = extraTimeDuration;
            TargetsController.ExtraTime();
            p1Controller =
                new GlassTableP1Controller(this, network, view, player1.BatId, player1.SkinId,
                    TargetsController.TargetsProvider, OnP1WillHitGlass,
                    OnP1HitGlass, OnP1Fault);
            freezeController = new FreezeController(
                this,
                view.Table,
                p1Controller,
                p2Controller,
                () => eventTimer.TimeRemaining);
            view.DisplayExtraTime(extraTimeDuration, oc);
        }

        public void Play()
        {
            Analytics.Track.Screen("Glass Table");
            p1Controller.Start();
            p2Controller.Start();
            eventTimer.Start();
            // All three subscriptions are registered against this token, which Stop disposes; each
            // Play makes a new token.
            networkToken = new ActionsToken().DisposeWith(this);
            network.SubscribeTo<GlassTableClaimRevokedCommand>(OnP2RevokedClaim, networkToken);
            network.SubscribeTo<GlassTableClaimTargetCommand>(OnP2ClaimsTarget, networkToken);
            network.SubscribeTo<GlassTableTargetHitCommand>(OnP2HitTarget, networkToken);
        }

        /// <summary>
        /// This must run before Play, ExtraTime or NormalisedTimeRemaining. The targets controller
        /// measures remaining time against the standard 60000 ms: 15000 ms left gives 0.25, and
        /// extra time starts at 20000 / 60000, about 0.33.
        /// </summary>
        public void Prepare()
        {
            claimsManager = CreateClaimsManager(network);
            // The lambda reads P2Claim at every poll, so the tester sees whichever claim the
            // manager currently holds.
            p2ClaimTester = new ClaimTester(this, () => claimsManager.P2Claim, OnP2HitTarget);
            eventTimer = new EventTimer(this, OnTimerUpdated);
            TargetsController = CreateTargetsController(network, () => eventTimer.TimeRemaining/(float) standardDuration);
            p1Controller = new GlassTableP1Controller(this, network, view, player1.BatId, player1.SkinId,
                TargetsController.TargetsProvider, OnP1WillHitGlass,
                OnP1HitGlass, OnP1Fault);
            p2Controller = new GlassTableP2Controller(this, network, view, player2, remoteClock);
            eventTimer.Duration = standardDuration;
            view.Table.UpdateTime(standardDuration);

            freezeController = new FreezeController(
                this, 
                view.Table,
                p1Controller, 
                p2Controller, 
                () => eventTimer.TimeRemaining);

            OnPrepare();
        }

        /// <summary>
        /// Only p2Controller survives for reuse; P1's is disposed. networkToken is still null if
        /// Play never ran.
        /// </summary>
        public void Stop()
        {
            p1Controller.Dispose();
            p1Controller = null;
            p2Controller.Stop();
            eventTimer.Stop();
            TargetsController.Stop();
            networkToken.DisposeIfNotNull();
        }

        protected abstract ClaimsManager CreateClaimsManager(INetwork network);

        protected abstract TTargetsController CreateTargetsController(INetwork network, Func<float> getTimeRemaining);

        private void OnP1Fault()
        {
            claimsManager.RevokeP1Claim();
            player1.ScoreCard.Missed();
        }

        /// <summary>
        /// A glass hit scores only while P1 still holds a claim; a claim lost to P2, or one never
        /// made, counts as a miss. The target id is read before ClearP1 drops the claim.
        /// </summary>
        private void OnP1HitGlass(UnityEngine.Vector3 ballPos)
        {
            if (claimsManager.P1Claim == null)
            {
                OnP1Missed();
                return;
            }

            var targetId = claimsManager.P1Claim.TargetId;
            
            claimsManager.ClearP1();
            OnP1HitTarget(targetId);
        }

        protected void OnP1HitIceTarget()
        {
            freezeController.P1Hit();
        }

        /// <summary>
        /// Points go into the score card first, so the targets controller, the P1 controller, the
        /// table and the sent command all see the updated multiplier and score. Only the running
        /// total is sent.
        /// </summary>
        private void OnP1HitTarget(byte id)
        {
            var p1ScoreCard = player1.ScoreCard;
            var points = TargetsController.GetPointsFor(id);
            p1ScoreCard.UpdateWith(points);
            TargetsController.P1Hit(id, p1ScoreCard.Multiplier);
            p1Controller.TargetHit(p1ScoreCard.Multiplier);
            view.Table.UpdateP1Score(p1ScoreCard.Score);
            network.Send(new GlassTableTargetHitCommand(p1ScoreCard.Score));
            network.ForceDispatch();
        }

        private void OnP1Missed()
        {
            var p1ScoreCard = player1.ScoreCard;
            p1Controller.Missed(p1ScoreCard.Multiplier);
            p1ScoreCard.Missed();
        }

        private void OnP1WillHitGlass(HitData hitData)
        {
            TestHitData(hitData);
        }

        /// <summary>
        /// The remote hit time is converted to the local clock so it can be compared with P1's
        /// claim times. If P2 keeps the claim, it is tested at once, so a claim that arrives
        /// already due scores without waiting an update.
        /// </summary>
        private void OnP2ClaimsTarget(GlassTableClaimTargetCommand cmd)
        {
            var hitTime = remoteClock.ConvertToLocal(cmd.HitTime);
            M.LogWarning("P2ClaimsTarget:  {0:mm:ss.fff}  vs  {1:mm:ss.fff}", hitTime, UtcClock.Now);
            claimsManager.P2WillHit(cmd.ClaimId, cmd.TargetId, hitTime);
            if (claimsManager.P2Claim != null) p2ClaimTester.Test(UtcClock.Now.AddMilliseconds(10d));
        }

        protected void OnP2HitIceTarget()
        {
            freezeController.P2Hit();
        }

        private void OnP2HitTarget(GlassTableTargetHitCommand cmd)
        {
            player2.ScoreCard.UpdateWith(cmd.Score);
            view.Table.UpdateP2Score(player2.ScoreCard.Score);
        }

        /// <summary>
        /// ClaimTester calls this once P2's claim is due; clearing the claim first stops the tester
        /// from firing it again on the next update.
        /// </summary>
        private void OnP2HitTarget(byte targetId)
        {
            claimsManager.ClearP2();
            TargetsController.P2Hit(targetId);
            p2Controller.TargetHit();
        }

        /// <summary>
        /// Once P2 withdraws, P1's pending shot is tested again, so P1 can take the freed target.
        /// </summary>
        private void OnP2RevokedClaim(GlassTableClaimRevokedCommand cmd)
        {
            claimsManager.RevokeP2Claim(cmd.ClaimId);
            if (p1Controller.HitData == null) return;
            TestHitData(p1Controller.HitData);
        }

        private void OnTimerExpired()
        {
            view.ResetScoreMood();
            onTimerExpired();
        }

        /// <summary>
        /// The forfeit button is hidden below 7000 ms remaining, and the exact 0 that EventTimer
        /// sends when it stops ends the match.
        /// </summary>
        private void OnTimerUpdated(int timeRemaining)
        {
            view.ReflectScoreMood(player1.ScoreCard.Score, player2.ScoreCard.Score, NormalisedTimeRemaining);
            view.Table.UpdateTime(timeRemaining);
            if (timeRemaining < 7000) view.HideForfeitButton();
            if (timeRemaining == 0) OnTimerExpired();
        }

        /// <summary>
        /// A shot predicted to land on no target makes no claim; otherwise P1 claims the target at
        /// the predicted impact time, subject to the check against P2's claim.
        /// </summary>
        private void TestHitData(HitData hitData)
        {
            ITarget target;
            if (!TargetsController.TryGetTargetAt(hitData.TargetPos, out target)) return;
            claimsManager.P1WillHit(target.Id, hitData.ImpactTime);
        }

        protected void OnClaimStaked(byte targetId)
        {
            TargetsController.ClaimStaked(targetId);
        }

        protected virtual void OnPrepare()
        {
        }

        /// <summary>
        /// Moved targets may now lie under P1's pending shot, so the stored hit data is tested
        /// again.
        /// </summary>
        protected void OnTargetsMoved()
        {
            if (p1Controller.HitData == null) return;
            TestHitData(p1Controller.HitData);
        }
    }
}
