/*
 * Draws a debug label in the top-right corner. On every Update while diagnostics are on, it shows
 * the ball's position, velocity, last bounce point, bounciness, kinematic and gravity flags, top
 * spin power, the frame number and the local clock time. The constructor creates the label and
 * hooks Update. Dispose unhooks it and disposes the label.
 */
using System;
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Extensions;
using UnityEngine;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Multiplayer.Match
{
    public class FrameLogger: IDisposable
    {
        private readonly Label label;
        private readonly IBall ball;

        public FrameLogger(IBall ball)
        {
            this.ball = ball;

            label = Label.Create(
                "FrameLogger",
                "",
                font: Fonts.TrebuchetMs,
                fontSize: SX.f(24 + 4),
                position: new Point(YScreen.Usable.Right - SX.f(20), YScreen.height - SX.f(20)),
                zindex: 98 + Label.AddZIndexDebugValue(0.1f),
                
                color: ColorExtensions.FromRGBA(236, 236, 0, 255),
                width: SX.f(990),
                textAnchor: TextAnchor2.TopRight,
                alignment: TextAlignment2.Right);

            Context.Eventing.Update += OnUpdate;
        }
        
        private void OnUpdate()
        {
            // Skips all work once the label no longer exists, so the label is never touched after
            // it is gone.
            if (!label.StillExists)
                return;

            var showDigs = Context.Debug.ShowDiagnostics;
            if (showDigs)
            {
                // The first "b:" line is the last bounce point, or the zero vector before any
                // bounce. The second "b:" line starts with bounciness. The kinematic and gravity
                // flags show as 1 or 0.
                var c = "p: {0}\nv: {1}\nb: {2}\nb: {3}   k: {4}  g: {5}  ts: {6}\n{7}\n{8}"
                    .Fill(
                        ball.Position.PP(5, 3),
                        ball.Rigidbody.Velocity.PP(5, 3),
                        (ball.LastBouncePos ?? Vector3.zero).PP(5, 3),
                        ball.Bounciness,
                        ball.Rigidbody.IsKinematic ? 1 : 0,
                        ball.Rigidbody.UseGravity ? 1 : 0,
                        ball.TopSpinPower.PP(4, 2),
                        Time.frameCount,
                        DateTime.Now.ToString("HH:mm:ss.fff")
                        );
                label.Enable();
                label.Text = c;
            }
            else
                label.Disable();
        }

        public void Dispose()
        {
            Context.Eventing.Update -= OnUpdate;
            label.Dispose();
        }
    }
}
