/*
 * Watches a ball for stopping. While subscribed to BD.AD.JC, each invocation compares the ball's
 * VL with the previous one and calls the stop callback every time it moved less than 0.002. HB
 * starts watching, FB pauses and GB resumes by removing and re-adding the handler, IB stops and
 * clears both flags, and Dispose unsubscribes.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class YGC : IDisposable
    {
        private readonly FJD _ball;
        private readonly System.Action _onStopped;
        private bool _paused;
        private bool _watching;
        private Vector3 _lastPosition;

        public YGC(FJD ball, Action onStopped)
        {
            _ball = ball;
            _onStopped = onStopped;
            _lastPosition = ((QD)ball).VL;
        }

        public void Dispose()
        {
            BD.AD.JC -= OnUpdateSkip;
        }

        public void FB()
        {
            if (!_watching || _paused)
            {
                return;
            }

            _paused = true;
            BD.AD.JC -= OnUpdateSkip;
        }

        public void GB()
        {
            // _paused is set only by FB while watching and is cleared by IB, so the handler is
            // re-added only after a pause within an active watch.
            if (!_paused)
            {
                return;
            }

            _paused = false;
            BD.AD.JC += OnUpdateSkip;
        }

        public void HB()
        {
            if (_watching)
            {
                return;
            }

            _watching = true;
            BD.AD.JC += OnUpdateSkip;
        }

        public void IB()
        {
            if (!_watching)
            {
                return;
            }

            _watching = false;
            _paused = false;
            BD.AD.JC -= OnUpdateSkip;
        }

        private void OnUpdateSkip()
        {
            // When OL is false, the handler returns before updating _lastPosition, so the next
            // check measures from the older position.
            if (!((QD)_ball).OL)
            {
                return;
            }

            float magnitude = (_lastPosition - ((QD)_ball).VL).magnitude;
            _lastPosition = ((QD)_ball).VL;
            
            if (magnitude < 0.002f)
            {
                _onStopped();
            }
        }
    }
}
