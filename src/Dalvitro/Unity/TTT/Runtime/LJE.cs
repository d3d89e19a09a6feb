/*
 * The head drives a camera with an attached sprite, keeps AO set to the head-service tile under
 * the camera's x and y, and runs tweened animations for floating, scaling up before a callback,
 * and slamming onto a position. JO starts a slam by snapping the camera onto the target, scaling
 * it in from zero, shaking it and calling TO. BK then waits until _slamEnd, shrinks the camera and
 * calls ResetAfterSlam, which restores the rest position, refreshes the tile and invokes the
 * onSlammed action. AO changes only through UpdateTile, which runs at construction, on a slam and
 * after it.
 */
using System;
using UnityEngine;
using Lanrimex.Core;
using Lanrimex.Unity.Core;
namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Represents the player's head.
    /// </summary>
    public sealed class LJE : EN, JJE
    {
        /// <summary>
        /// Passed to UJ.OB in JO along with the camera's LM or MM and the slam position's BB or CB;
        /// if either call returns true, the slam is skipped.
        /// </summary>
        private const int SlamTolerance = 5;
        private readonly PJE _headService;
        private readonly Vector3 _restPosition;
        private readonly OD _camera;
        private readonly HM _sprite;
        private readonly Action _onSlammed;
        private readonly FRB _fader;
        /// <summary>
        /// Set by JO to 5000 ms after VFG.AB; BK returns early until VFG.AB reaches it.
        /// </summary>
        private DateTime _slamEnd;
        /// <summary>
        /// Once set by JO, later calls to JO return at once.
        /// </summary>
        private bool _hasSlammed;
        private readonly HAC _shake;
        private WLB _tile;
        /// <summary>
        /// Initializes a new instance of the <see cref="LJE" /> class.
        /// </summary>
        /// <param name="actor">The actor associated with the instance.</param>
        /// <param name="headService">The player's head service.</param>
        /// <param name="camera">The camera attached to the head.</param>
        /// <param name="onSlammed">The action to invoke when the head slams into a table.</param>
        public LJE(RC actor, PJE headService, OD camera, Action onSlammed)
            : base(actor)
        {
            _headService = headService;
            _camera = camera;
            _onSlammed = onSlammed;
            _sprite = new IM(LQ.LO.BB, LQ.KQ.LP.FB, null).WB(this);
            _sprite.PB = QJC.BB + 10;
            FK.DB(camera, _sprite);
            camera.XL = WTC.IB;
            // The rest position (0, 100, 0) is kept so that DN and ResetAfterSlam can move the
            // camera back to it.
            camera.CM = _restPosition = new Vector3(0, 100, 0);
            camera.SM(0);
            _fader = IJ.BB<FRB>(new FRB(_sprite.OB, ""), this);
            _shake = IJ.BB<HAC>(new HAC(camera, 3, 0.35f, 1f, 0.6f, 1f), actor);
            // The first tile comes from the rest position, so _headService.CB receives x 0 and y
            // 100.
            UpdateTile();
        }
        /// <inheritdoc />
        public WLB AO
        {
            get
            {
                return _tile;
            }
            private set
            {
                _tile = value;
            }
        }
        /// <inheritdoc />
        public bool BO
        {
            get
            {
                return _camera.WL;
            }
        }
        /// <inheritdoc />
        public UnityEngine.Vector3 CO
        {
            get
            {
                return _camera.CM;
            }
        }
        /// <inheritdoc />
        public void DO()
        {
            WO();
            // The float tween runs only when _camera.JM is true; OnFloatComplete then calls EO and
            // raises MM by 3.
            if (!_camera.JM)
            {
                return;
            }
            NJ.FB(_camera, null, iTween.EaseType.easeInQuad, true, null, null, 0.3f, null, -3.0f, null, iTween.LoopType.none, OnFloatComplete);
        }
        /// <inheritdoc />
        public void EO()
        {
            _camera.RM(0);
        }
        /// <inheritdoc />
        public void FO()
        {
            _camera.SM(0);
        }
        /// <inheritdoc />
        public void DN()
        {
            _camera.RM(0);
            _camera.CM = _restPosition;
            WO();
        }
        /// <inheritdoc />
        public WLB GO(float x, float y)
        {
            return _headService.CB(x, y);
        }
        /// <inheritdoc />
        public WLB GO(IG position)
        {
            return _headService.CB(position.BB, position.CB);
        }
        /// <inheritdoc />
        public void HO(byte gesture, Action onComplete)
        {
            ScaleUpThenInvoke(onComplete);
        }
        /// <inheritdoc />
        public void IO(Action onComplete)
        {
            ScaleUpThenInvoke(onComplete);
        }
        /// <inheritdoc />
        public void JO(IG position)
        {
            if (_hasSlammed)
            {
                return;
            }
            if (UJ.OB(_camera.LM, position.BB, SlamTolerance) || UJ.OB(_camera.MM, position.CB, SlamTolerance))
            {
                return;
            }
            // The camera's scale is first set to one so the sprite colour and tile update apply at
            // the target position. It is then zeroed, so the 0.2 s tween grows it back to one
            // before ShakeCamera runs.
            TR.MB.CC().WB(0f);
            _hasSlammed = true;
            NJ.XB(_camera, true);
            _camera.CM = new Vector3(position.BB, position.CB, _camera.CM.z);
            _camera.FM = new Vector3(1, 1, 1);
            _sprite.OB.color = LJ.AB(_sprite.OB.color, 1);
            UpdateTile();
            TO();
            _slamEnd = VFG.AB.AddMilliseconds(5000);
            _camera.FM = Vector3.zero;
            NJ.UB(_camera, null, new Vector3(1, 1, 1), 0.2f, iTween.EaseType.linear, iTween.LoopType.none, ShakeCamera);
        }
        /// <inheritdoc />
        protected override void BK()
        {
            // Once the 5000 ms hold has passed, WO is called, the camera scales back to zero over
            // 0.2 s, and a second 0.2 s tween finishes with ResetAfterSlam.
            if (VFG.AB < _slamEnd)
            {
                return;
            }
            WO();
            NJ.UB(_camera, null, Vector3.zero, 0.2f, iTween.EaseType.linear, iTween.LoopType.none, null);
            NJ.EB(_camera, 0, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.2f, null, ResetAfterSlam);
        }
        private void Fade(float value, float delay, float? duration = null)
        {
            _fader.JB(value, delay, duration, null);
        }
        private void ScaleUpThenInvoke(Action onComplete)
        {
            // RM(0) runs before the caller's callback, so the callback sees the camera after RM
            // has been applied.
            Action onScaled = () =>
            {
                _camera.RM(0);
                onComplete();
            };
            WO();
            NJ.XB(_camera, true);
            Fade(0.4f, 0, null);
            // The fade to 0.4 starts together with this 0.7 s scale to 1.4; both HO and IO end
            // here with onScaled.
            NJ.UB(_camera, null, new Vector3(1.4f, 1.4f, 1.4f), 0.7f, iTween.EaseType.linear, iTween.LoopType.none, onScaled);
        }
        private void UpdateTile()
        {
            AO = _headService.CB(_camera.CM.x, _camera.CM.y);
        }
        private void OnFloatComplete()
        {
            EO();
            _camera.MM += 3f;
        }
        private void ShakeCamera()
        {
            OJ.AB(_shake.KB());
        }
        private void ResetAfterSlam()
        {
            _camera.CM = _restPosition;
            _camera.RM(0);
            UpdateTile();
            _onSlammed();
        }
    }
}
