/*
 * Calls onStationary from the per-frame Update event whenever an enabled ball moves less than
 * 0.002 between frames, and keeps calling it on every such frame until the ball moves. Start and
 * Stop subscribe and unsubscribe the handler; Pause acts only after Start, and Resume acts only
 * after Pause.
 */
using System;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.LittleHouse
{
    public class StaticBallDetector : IDisposable
    {
        private readonly IBall ball;
        private readonly Action onStationary;
        private Vector3 lastPos;
        private bool paused;
        private bool started;

        public StaticBallDetector(IBall ball, Action onStationary)
        {
            this.ball = ball;
            this.onStationary = onStationary;
            // The first update compares against the position at construction, and Start and Stop
            // do not reset lastPos.
            lastPos = ball.Position;
        }

        public void Dispose()
        {
            Context.Eventing.Update -= OnUpdate;
        }

        public void Pause()
        {
            if (!started || paused)
            {
                return;
            }
            paused = true;
            Context.Eventing.Update -= OnUpdate;
        }

        public void Resume()
        {
            if (!paused)
            {
                return;
            }
            paused = false;
            Context.Eventing.Update += OnUpdate;
        }

        public void Start()
        {
            if (started)
            {
                return;
            }
            started = true;
            Context.Eventing.Update += OnUpdate;
        }

        public void Stop()
        {
            if (!started)
            {
                return;
            }
            started = false;
            paused = false;
            Context.Eventing.Update -= OnUpdate;
        }

        private void OnUpdate()
        {
            if (!ball.Enabled)
            {
                // A disabled ball leaves lastPos unchanged, so once the ball is enabled again the
                // first distance is measured from where it was before.
                return;
            }
            var d = (lastPos - ball.Position).magnitude;
            lastPos = ball.Position;
            if (d < 0.002f)
            {
                onStationary();
            }
        }
    }
}
