/*
 * Reproduces the remote opponent's bat locally as a ProxyBat. Each BatMovedMessage either
 * positions the bat at the mirrored reported position, when the message says enabled, or hands it
 * to ProxyBatHomer. Either way the bat's alpha is set and the message is passed on to
 * ProxyBatPositioner. Freeze stops homing, stops listening and applies a FrozenAlphaBatModifier at
 * the current alpha. Thaw removes the modifier and, once removal completes, resumes listening and
 * homing. This controller also owns the opponent's ball controller, and its Start and Stop drive
 * both the ball and the bat.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Multiplayer.Events.Common;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Messages;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets.BatModifiers;
using UnityEngine;
using Lanrimex.Unity.Core.Extensions;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.Domain
{
    public class GlassTableP2Controller : YObject
    {
        readonly INetwork network;
        readonly GlassTableP2BallController ballController;
        readonly ProxyBat bat;
        readonly ProxyBatHomer batHomer;
        readonly ProxyBatPositioner batPositioner;
        readonly HumanBatRotator batRotator;
        readonly FrozenAlphaBatModifier frozenBatModifier;
        readonly HumanInnerBatRotator innerBatRotator;

        /// <summary>
        /// Holds the last alpha chosen by a message: 0.6 when enabled, 0.3 when not, and 0 before
        /// any message arrives. Freeze carries it into the frozen modifier.
        /// </summary>
        float currBatAlpha;

        public GlassTableP2Controller(IDisposer disposer,
                                      INetwork network,
                                      IGlassTableView view,
                                      GlassTablePlayer player2,
                                      RemoteClock remoteClock)
            : base(disposer)
        {
            this.network = network;
            // DisposeToken ties the subscription to this controller's lifetime. Freeze removes it
            // explicitly and Thaw adds it back.
            network.SubscribeTo<BatMovedMessage>(OnBatMovedMessageReceived, DisposeToken);

            bat = new ProxyBat(this, player2.BatId, player2.SkinId).DisposeWith(this);
            bat.Position = SetData.Cpu.Bat.StartingPosition;

            ballController = new GlassTableP2BallController(this, network, view, remoteClock);

            batRotator = new HumanBatRotator(bat);
            innerBatRotator = new HumanInnerBatRotator(bat);

            batPositioner = new ProxyBatPositioner(this, bat);
            batHomer = new ProxyBatHomer(this);

            frozenBatModifier = new FrozenAlphaBatModifier(this);

            // Registers for the per-frame updates that drive the rotators in OnUpdate.
            SubscribeToUpdate();

            bat.Enable();
        }

        public void Freeze()
        {
            batHomer.Stop();
            network.UnsubscribeFrom<BatMovedMessage>(OnBatMovedMessageReceived);

            frozenBatModifier.Alpha = currBatAlpha;
            bat.AddModifier(frozenBatModifier);
        }

        public void Start()
        {
            ballController.Start();
            bat.Enable();
        }

        public void Stop()
        {
            ballController.Stop();
            if (bat.StillExists)
            {
                bat.Disable();
            }
        }

        public void TargetHit()
        {
            // Plays the target-hit effect at a tenth of its volume.
            ISoundEffect sfx = Audio.Sfx.Effects.GTTargetHit(true);
            sfx.VolumeMultiplier = 0.1f;
            sfx.Play();
        }

        public void Thaw()
        {
            // The removal work finishes in a callback. The IsDisposed guard keeps a controller
            // that was disposed in the meantime from resubscribing.
            bat.RemoveModifier(() =>
                {
                    if (!IsDisposed)
                    {
                        network.SubscribeTo<BatMovedMessage>(OnBatMovedMessageReceived, DisposeToken);
                    }

                    bat.SetAlpha(0.3f, true);
                    batHomer.Start(bat);
                });
        }

        protected override void OnUpdate()
        {
            batRotator.Move();
            innerBatRotator.Move();
        }

        void OnBatMovedMessageReceived(BatMovedMessage msg)
        {
            if (msg.Enabled)
            {
                currBatAlpha = 0.6f;

                batHomer.Stop();
                // The remote position is mirrored so the opponent's bat appears on the far side of
                // this table.
                bat.Position = msg.Position.MirrorHorizontally();

            }
            else
            {
                currBatAlpha = 0.3f;

                batHomer.Start(bat);
            }

            bat.SetAlpha(currBatAlpha, true);
            // The positioner receives every message, enabled or not, after the alpha has been
            // applied.
            batPositioner.MessageReceived(msg);
        }
    }
}
