/*
 * Keeps the guest's copy of the target layout. It never chooses positions itself but applies the
 * host's update commands, mirroring each position horizontally for the guest's side. A hit only
 * releases the claim, plays the hit and fires the ice-target callback. New positions arrive
 * afterwards from the host.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.Domain
{
    using Dalvitro.Unity.Extensions;

    using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
    using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;

    using System;

    public class GuestTargetsController : TargetsController
    {
        public GuestTargetsController(IDisposer disposer, INetwork network, Action onTargetMoved, Action onP1HitIceTarget, Action onP2HitIceTarget)
            : base(disposer, onTargetMoved, onP1HitIceTarget, onP2HitIceTarget)
        {
            network.SubscribeTo<GlassTableUpdateTargetsCommand>(OnUpdateTargetsCommandReceived, this);
        }

        public override void P1Hit(byte id, byte multiplier)
        {
            var target = Targets[id];

            target.Claimed = false;

            // No completion callback is passed, because nothing waits on the hit here.
            target.HitByP1(multiplier, oc: null);

            if (target == this.iceTarget)
                this.onP1HitIceTarget();
        }

        public override void P2Hit(byte id)
        {
            var target = Targets[id];

            target.Claimed = false;

            target.HitByP2(oc: null);

            if (target == this.iceTarget)
                this.onP2HitIceTarget();
        }

        private void OnUpdateTargetsCommandReceived(GlassTableUpdateTargetsCommand cmd)
        {
            M.LogWarning("OnUpdateTargetsCommandReceived \n\n\n" + cmd);

            // cmd.Positions is indexed with the local target index, so the command must carry at
            // least as many positions as there are targets. The host sends five.
            for (byte i = 0; i < Targets.Length; i++)
            {
                var t = Targets[i];
                var current = t.LogicalPosition;
                var next = cmd.Positions[i].MirrorHorizontally();

                // Targets whose mirrored position already roughly matches are left as they are, so
                // only targets that moved are refreshed.
                if (!current.RoughlyEquals(next, 3))
                {
                    t.NextPosition = next;
                    t.Refresh();
                }
            }
        }
    }
}
