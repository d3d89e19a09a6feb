/*
 * Owns the target layout on the host side. It chooses every target position and sends all five
 * logical positions to the guest. On a hit the target is released, and either the ice callback
 * fires or the target gets a new random position; the ice target may then be placed. The hit
 * effect and the guest update start together, and the targets refresh only after that step.
 * Prepare sends the starting layout.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.Domain
{
    using Dalvitro.Unity.TTT.Multiplayer.Interfaces;

    using Dalvitro.Unity.Extensions;
    using Dalvitro.Unity.Chains;

    using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;

    using System;

    public class HostTargetsController : TargetsController
    {
        private readonly INetwork network;
        private readonly TargetPositionCalculator positionCalculator;
        private readonly IceTargetController iceTargetController;

        public HostTargetsController(IDisposer disposer, INetwork network, Func<float> getTimeRemaining, Action onTargetMoved, Action onP1HitIceTarget, Action onP2HitIceTarget)
            : base(disposer, onTargetMoved, onP1HitIceTarget, onP2HitIceTarget)
        {
            this.network = network;

            this.positionCalculator = new TargetPositionCalculator(this, Targets);
            this.iceTargetController = new IceTargetController(getTimeRemaining);

            // Only targets 0 to 3 get random starting positions here, and UpdateGuest still sends
            // the position of target 4.
            Targets[0].UpdatePosition(this.positionCalculator.GetRandomPositionFor(Targets[0]));
            Targets[1].UpdatePosition(this.positionCalculator.GetRandomPositionFor(Targets[1]));
            Targets[2].UpdatePosition(this.positionCalculator.GetRandomPositionFor(Targets[2]));
            Targets[3].UpdatePosition(this.positionCalculator.GetRandomPositionFor(Targets[3]));
        }

        public override void ExtraTime()
        {
            base.ExtraTime();

            iceTargetController.ExtraTime();
        }

        public override void P1Hit(byte id, byte multiplier)
        {
            var target = Targets[id];

            target.Claimed = false;

            // The ice target gets no new position on a hit and moves only when
            // PlaceIceTargetIfRequired places it.
            if (target == this.iceTarget)
                this.onP1HitIceTarget();
            else
                target.NextPosition = this.positionCalculator.GetRandomPositionFor(target);

            PlaceIceTargetIfRequired();

            // The hit effect and the guest update run under Join, and Refresh applies the new
            // positions only after that step.
            Start.Join(
                    oc => target.HitByP1(multiplier, oc),
                    UpdateGuest)
                .Then(RefreshTargets)
                .Run()
                .DisposeWith(this);
        }

        public override void P2Hit(byte id)
        {
            var target = Targets[id];

            target.Claimed = false;

            if (target == this.iceTarget)
                this.onP2HitIceTarget();
            else
                target.NextPosition = this.positionCalculator.GetRandomPositionFor(target);

            PlaceIceTargetIfRequired();

            Start.Join(
                    target.HitByP2,
                    UpdateGuest)
                .Then(RefreshTargets)
                .Run()
                .DisposeWith(this);
        }

        public void Prepare()
        {
            UpdateGuest(null);
        }

        private void PlaceIceTargetIfRequired()
        {
            // The ice controller is marked as displayed before the target is given its position.
            if (!iceTargetController.ShouldDisplay())
                return;

            iceTargetController.Displayed();
            iceTarget.NextPosition = positionCalculator.GetRandomPositionFor(iceTarget);
        }

        private void RefreshTargets()
        {
            Targets.ForEach(t => t.Refresh());
        }

        private void UpdateGuest(Action oc = null)
        {
            var cmd = new GlassTableUpdateTargetsCommand(
                Targets[0].LogicalPosition,
                Targets[1].LogicalPosition,
                Targets[2].LogicalPosition,
                Targets[3].LogicalPosition,
                Targets[4].LogicalPosition);

            // The completion callback goes with the send, so a chain waiting on it continues once
            // the network reports back. Prepare passes null.
            network.SendWithFeedback(cmd, oc);
            network.ForceDispatch();
        }
    }
}
