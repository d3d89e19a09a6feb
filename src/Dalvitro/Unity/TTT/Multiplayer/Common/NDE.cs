/*
 * Drives one movable target through an LCE view: a pending target RB takes effect only through AC,
 * which needs no running animation, no lock, no stop and a passing GK.MB test before it moves the
 * view and fires the arrival callback. YB and ZB run view animations that mark the mode busy and
 * call AC when they end. WB clears the lock and stop flags, and after BC the methods AC and CC do
 * nothing.
 */
using Dalvitro.Unity.TTT.Runtime;
using System;

namespace Dalvitro.Unity.TTT.Multiplayer.Common
{
    public sealed class NDE : KDE
    {
        private readonly Action _onArrived;
        private readonly LCE _view;
        private bool _isMoving;
        private bool _isStopped;
        private bool _isLocked;
        private byte _index;
        private QG _max;
        private QG _min;
        private QG? _target;
        private byte _points;

        public NDE(byte index, byte points, LCE view, QG min, QG max, Action onArrived)
        {
            _view = view;
            _onArrived = onArrived;
            NB = index;
            SB = points;
            QB = min;
            PB = max;
        }

        /// <summary>
        /// Usable only while the view reports TB and no YB or ZB animation is running.
        /// </summary>
        public bool KB => TB && !_isMoving;

        /// <summary>
        /// With a pending target, the zone is built at that target; otherwise the view supplies its
        /// current zone.
        /// </summary>
        public ZCB LB => RB == null ? _view.get_MM() : _view.TM(RB.Value);

        public bool MB
        {
            private get => _isLocked;
            set => _isLocked = value;
        }

        public byte NB
        {
            get => _index;
            private set => _index = value;
        }

        public QG OB => RB ?? QG.LB(_view.get_OM());

        public QG PB
        {
            get => _max;
            private set => _max = value;
        }

        public QG QB
        {
            get => _min;
            private set => _min = value;
        }

        public QG? RB
        {
            private get => _target;
            set => _target = value;
        }

        public byte SB
        {
            get => _points;
            private set => _points = value;
        }

        public bool TB => _view.get_NM();

        public void UB()
        {
            _view.QM();
        }

        public void VB()
        {
            _view.RM();
        }

        public void WB()
        {
            MB = false;
            _isStopped = false;
            _view.SM();
        }

        public ZCB XB(float x, float y) => _view.TM(x, y);

        public void YB(byte kind, Action onComplete = null)
        {
            _isMoving = true;
            _view.UM(kind, () =>
            {
                _isMoving = false;
                // If BC runs during the animation, this callback skips both AC and onComplete.
                if (_isStopped)
                {
                    return;
                }
                AC();
                HG.BB(onComplete);
            });
        }

        public void ZB(Action onComplete = null)
        {
            _isMoving = true;
            // Unlike YB, this callback always runs onComplete; AC still returns early if the mode
            // has been stopped.
            _view.VM(() =>
            {
                _isMoving = false;
                AC();
                HG.BB(onComplete);
            });
        }

        public void AC()
        {
            if (RB == null)
            {
                return;
            }
            if (_isMoving || MB || _isStopped)
            {
                return;
            }
            QG target = RB.Value;
            UnityEngine.Vector3 position = _view.get_OM();
            // Arrival is applied only when GK.MB returns false for both axes, each called with the
            // view coordinate, the target coordinate and 5.
            if (GK.MB(position.x, target.BB, 5) || GK.MB(position.y, target.CB, 5))
            {
                return;
            }
            _view.WM(RB.Value);
            // The target is cleared before _onArrived runs, so a call back into AC from that
            // callback finds nothing pending.
            RB = null;
            _onArrived();
        }

        public void BC()
        {
            _isStopped = true;
            _view.PM();
        }

        public void CC(UnityEngine.Vector3 position)
        {
            if (_isStopped)
            {
                return;
            }
            _view.WM(QG.LB(position));
        }
    }
}
