/*
 * Moves a ball through a scripted bounce. ConfigureDynamic stores position callbacks and
 * subscribes ToMove to the shared OnUpdate event, and from then on each frame steps the origin
 * position until the target passes a z limit. Loop is called once per bounce: its first call
 * reshapes the position, and its second stops the per-frame movement, reshapes the position again
 * and raises the arrival callback on the main thread. _onHit marks the span between
 * ConfigureDynamic and StopAnime, and _isPaused freezes ToMove within that span. Dispose detaches
 * the handler from the singleton's event, which otherwise keeps calling this instance every frame.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class BounceAssistMovement : ISingleBallMovement, IDisposable
    {
        private readonly float _pirFactor;
        private readonly int _direction;

        private Func<Vector3> _fromOriPos;
        private Func<Vector3> _dynamicTargetPos;
        private Action _onArrival;
        private bool _onHit;
        private float _topSpeed;
        private bool _isPaused;
        private int _hitIndex;
        private Action<Vector3> _onMove;
        private float _acceleration;

        public BounceAssistMovement(int direction, float pirFactor)
        {
            Acceleration = pirFactor;
            // Keeps only the upper half of the clamped factor and stretches it back to full range:
            // 0.75 gives (0.75 - 0.5) * 2 = 0.5, while any value at or below 0.5 hands FClamp(0f)
            // a difference that is not positive.
            _pirFactor = (pirFactor.Clamp(0f, 1f) - 0.5f).FClamp(0f) * 2f;
            // Stored negated, so ToMove measures progress as the target's z times the opposite of
            // the given direction.
            _direction = direction * -1;
        }

        public float Acceleration
        {
            get { return _acceleration; }
            private set { _acceleration = value; }
        }

        public void Dispose()
        {
            StopAnime();
        }

        public void Loop()
        {
            // Counts calls over the object's life: call 1 runs FirstLoop, call 2 ends the
            // movement, and calls from 3 onward do nothing.
            _hitIndex++;
           
            if (_hitIndex > 2)
            {
                return;
            }

            if (_hitIndex == 1)
            {
                FirstLoop();
                return;
            }
            // Unsubscribing before SecondLoop stops ToMove from overwriting the final position on
            // a later frame.
            StopAnime();
            SecondLoop();
            DispatchSystem.DispatchMainThread(_onArrival);
        }

        public void ResetOnHitDetected()
        {
            if (!_onHit || _isPaused)
            {
                return;
            }
            _isPaused = true;
        }

        public void ResetOnHitCompleted()
        {
            if (!_onHit || !_isPaused)
            {
                return;
            }

            _isPaused = false;
        }

        public void ConfigureDynamic(
            Func<Vector3> dynamicOriginPos,
            Func<Vector3> dynamicTargetPos,
            Vector3 totalTime,
            Action<Vector3> onMove, 
            Action onArrival
            )
        {
            // A second configuration while active is ignored, so StopAnime must run before the
            // callbacks can be replaced.
            if (_onHit) return;
            _onHit = true;
            _fromOriPos = dynamicOriginPos;
            _dynamicTargetPos = dynamicTargetPos;
            _onMove = onMove;
            _onArrival = onArrival;
            _topSpeed = 0.02f;

            AddToPauseMovementListener();
        }

        public void StopAnime()
        {
           // Guarded, so repeated stops, including the one from Dispose, remove the OnUpdate
           // handler only once.
           if (!_onHit) return;
            _onHit = false;
            RemoveFromPauseMovementListener();
        }

        private void FirstLoop()
        {
            if (_fromOriPos == null) return;

            var fromOriPos = _fromOriPos();
            var planathor = _pirFactor.ClampedLerp(1f, 1.6f);
            var planatwor = _pirFactor.ClampedLerp(1f, 1.2f);

            var newPos = new Vector3(fromOriPos.x * planathor,
                                     fromOriPos.y * planatwor,
                                     fromOriPos.z * planathor);

            if (_onMove != null)
                _onMove(newPos);
      

        }

        private void SecondLoop()
        {
            if (_fromOriPos == null) return;

            var fromOriPos = _fromOriPos();

             var newPos = new Vector3(fromOriPos.x * 1.4f,
                                     fromOriPos.y * 0.72f,
                                     fromOriPos.z * 1.4f);

            if (_onMove != null)
                _onMove(newPos);
        }

        private void ToMove()
        {
            if (!_onHit || _isPaused) return;
            if (_dynamicTargetPos == null) return;


            var dynamicTargetPos = _dynamicTargetPos();

            var zPosDistance = dynamicTargetPos.z * _direction;
            
            if(zPosDistance <= _topSpeed)return; 

            // Past 4.496 on the travel axis the movement ends, and the handler is detached before
            // _onArrival so that it cannot fire again on a later frame.
            if (zPosDistance > 4.496f)
            {
                StopAnime();
                _onArrival();
                return;
            }

            
            if(_fromOriPos == null)return;

            var vFromPos = _fromOriPos();

            var vExpectedTargetPos = dynamicTargetPos.LerpBy(2.498f, vFromPos);

            var distance = Mathf.Abs(vExpectedTargetPos.z - 3.696f * _direction);

            if (distance < 0){
                return;
            }

            // Step size from the target's distance to z = 3.696 on the travel side: a distance of
            // 1 gives 0.5 before FClamp(0) and ClampedLerp(0.1f, 0.4f) are applied.
            var planat = (distance / 2f).FClamp(0).ClampedLerp(0.1f, 0.4f);
  
            if (_onMove != null)
                _onMove(vFromPos.LerpBy(v => v - planat));
            
        }

        private void AddToPauseMovementListener()
        {
            TableServiceStarter.Instance.OnUpdate += ToMove;
        }

        private void RemoveFromPauseMovementListener()
        {
            TableServiceStarter.Instance.OnUpdate -= ToMove;
        }
    }
} // Runtime
