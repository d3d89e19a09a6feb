/*
 * Shows a bounce mark on the guest's table wherever network messages report the ball touching it.
 * The constructor subscribes to those messages under a dispose token, retains a material tinted by
 * ball colour, and creates the mark as a child of the table. Each new message moves the mark and,
 * when visibility changes, shows it at once or fades it out. Dispose ends the subscription and
 * releases the material and the graphic.
 */
using System;
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Messages;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using static Dalvitro.Unity.TTT.Scenes.Match.Widgets.Ball;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Dalvitro.Unity.TTT.Multiplayer.Match
{
    public class GuestBallTableContactMarker: IDisposable
    {
        private readonly ActionsToken disposeToken;
        private readonly IInstance instance;

        private readonly IMaterialis material;
        private BallTableContactMarkerMessage lastMsg;
        /// <summary>
        /// Tracks the last visibility applied. It starts false, so the first visible message shows
        /// the mark, while hidden messages take effect only after the mark has been shown.
        /// </summary>
        private bool visible;

        public GuestBallTableContactMarker(Colour ballColour, INetwork network)
        {
            disposeToken = new ActionsToken();
            network.SubscribeTo<BallTableContactMarkerMessage>(OnUpdateReceived, disposeToken);

            material = new Materialis(Shaders.AlphaSelfIllumColourCombine, Textures.Balls.BounceMark, null)
                .Retain();

            SetBallColour(ballColour);

            instance = Graphic.Create(material.Material, new SSize(64, 64), Layers.Default, "BallTableContactMarker", parent: Scenes.Match.Controllers.Environment.Table);
            instance.LocalScale = new Vector3(0.3f, 0.3f, 0);
            instance.SetLocalRotationX(270);
        }

        public void Dispose()
        {
            disposeToken.Dispose();
            material.ReleaseIfNotNull();
            instance.DisposeIfNotNull();
        }

        private void OnUpdateReceived(BallTableContactMarkerMessage msg)
        {
            if (msg.Equals(lastMsg))
                return;

            lastMsg = msg;
            // X and Z are negated, so a contact reported at X = 1, Z = 0.5 is drawn at X = -1, Z =
            // -0.5. The height is fixed at 2.501.
            instance.GameObject.transform.position = new Vector3(msg.X * -1, 2.501f, msg.Z * -1);

            if (msg.Visible && !visible)
            {
                visible = true;

                // Stopping the tweens first keeps a pending fade from an earlier hide from running
                // after the mark is shown again.
                instance.StopAllTweens(true);
                instance.SetAlpha(1);
            }
            else if (!msg.Visible && visible)
            {
                visible = false;

                instance.StopAllTweens(true);
                // The mark stays fully visible for 0.3 s, then fades to transparent over 0.15 s.
                instance.FadeTo(alpha: 0, time: 0.15f, easeType: iTween.EaseType.linear, delay: 0.3f);
            }
        }

        private void SetBallColour(Colour ballColour)
        {
            switch (ballColour)
            {
                case Colour.Yellow:
                    material.Material.SetColor("_Color", ColorExtensions.FromHex("efb333"));
                    break;
                case Colour.Orange:
                    material.Material.SetColor("_Color", ColorExtensions.FromHex("e4ca31"));
                    break;
                default:
                    // Any ball colour other than Yellow and Orange gets a plain white tint.
                    material.Material.SetColor("_Color", ColorExtensions.FromRGBA(255, 255, 255, 255));
                    break;
            }
        }
    }
}
