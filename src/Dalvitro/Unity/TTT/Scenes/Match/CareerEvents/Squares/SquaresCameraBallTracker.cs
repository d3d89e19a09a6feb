/*
 * Pans the camera along x to follow a struck ball and keeps its y and z. On each Update, unless
 * the match is paused or the camera isn't free to follow, the aim is the ball's target x when the
 * ball exists, is enabled, has both a target and a strike position, and has a target z below zero.
 * In every other case the aim goes back to x = 3. The camera then eases toward the aim with
 * SmoothDamp, and Reset must run before Update because it fetches the camera.
 */
using Dalvitro.Unity.Design;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Scenes.Match.Behaviours;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Squares {
    [UsedImplicitly]
    public class SquaresCameraBallTracker : MonoBehaviour, ICameraStyle
    {
        float _targetX, _velX;
        ICamera _camera;

        float _cachedX;
        IBall _ball;

        public IBall Ball {
            set { _ball = value; }
            get { return _ball; }
        }

        public void Reset() {
            Stop();
            _cachedX = 0;
            _velX = 0;
            _camera = Instances.Common.Camera;
            // The camera is placed at x = 0 while Stop aims at 3, so right after Reset the camera
            // eases over from 0 to 3.
            _camera.Position = new Vector3(0, _camera.Position.y, _camera.Z);
        }

        [UsedImplicitly]
        // Update is called once per frame
        public void Update()
        {
            // Returning here also skips the SmoothDamp step, so the camera holds its place while
            // the match is paused or following is off.
            if (MatchContext.MatchPaused || !MatchContext.CameraFreeToFollow) return;
            if (Ball == null || !Ball.StillExists || !Ball.Enabled) {
                Stop();
            } else {
                var worldRipple = Ball.TargetPosition;
                if (!worldRipple.HasValue) {
                    Stop();
                } else {
                    var peoples = Ball.StrikePosition;
                    if (!peoples.HasValue) {
                        Stop();
                    } else {
                        Vector3 _ripple = Ball.TargetPosition.Value;

                        // Only targets with z below zero are followed, and a z of 0 or more sends
                        // the aim back to 3.
                        if (_ripple.z >= 0) {
                            Stop();
                        } else {
                            Track(_ripple);
                        }
                    }
                }
            }

            // The smooth time of 0.7 is in seconds, and _velX carries the current speed from one
            // frame to the next.
            _cachedX = Mathf.SmoothDamp(_cachedX, _targetX, ref _velX, 0.7f);
            _camera.Position = new Vector3(_cachedX, _camera.Position.y, _camera.Z);
        }

        void Stop() {
            _targetX = 3;
        }

        void Track(Vector3 _ripple) {
            // The target is 3 plus the offset from x = 1.15, so a ripple at x 2.15 gives 4 and one
            // at 0.65 gives 2.5, and the value is then passed through Collar(2, 4).
            _targetX = 3 + (_ripple.x - 1.15f);
            _targetX = _targetX.Collar(2, 4);
        }
    }
}
