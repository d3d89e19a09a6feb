/*
 * Meets IBallEffect and IBallAnimation with empty bodies throughout, Dispose included, so it holds
 * no state and can be started, stopped or disposed any number of times.
 */
using System;
using UnityEngine;


namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class IdleBallAnimation : IBallEffect, IBallAnimation, IDisposable
    {
        public IdleBallAnimation()
        {
        }

        public void Dispose()
        {
        }

        public void StartAnime(FlatBallRenderer renderer)
        {
        }

        public void StopAnime()
        {
        }

        public void Loop()
        {
        }

        /// <summary>
        /// The callbacks are not stored, so onMove, onArrival and onWeak are never invoked through
        /// this object.
        /// </summary>
        public void ConfigureDynamic(
            Func<Vector3> dynamicOriginPos,
            Func<Vector3> dynamicTargetPos,
            Action<Vector3> onMove,
            Action onArrival,
            Action<Vector3> onWeak
            )
        {
            
        }

        public void ResetOnHitDetected()
        {
        }

        public void ConfigureStatic(float totalTime, Curve curve, Func<BallAnimator> animator, bool loop = false)
        {
            
        }
    }
} // Runtime
