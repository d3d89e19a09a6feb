/*
 * Base for settings that carry two speeds, a position, a scale and a drift value LB that RB moves
 * in steps. Subclasses choose step, interval and limit per level in SB. MB always reads true and
 * ignores writes.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public abstract class RBC : CTB
    {
        public float LB
        {
            get => _drift;
            set => _drift = value;
        }

        public bool MB
        {
            get => true;
            set
            {
            }
        }

        public float NB
        {
            get => _primarySpeed;
            set => _primarySpeed = value;
        }

        public float OB
        {
            get => _secondarySpeed;
            set => _secondarySpeed = value;
        }

        public UnityEngine.Vector2 PB
        {
            get => _position;
            set => _position = value;
        }

        public float QB
        {
            get => _scale;
            set => _scale = value;
        }

        public void RB()
        {
            ++_hitCount;

            // DriftInterval must be nonzero, or the modulo throws. With 4, only the 4th, 8th and
            // so on call drifts.
            if (_hitCount % DriftInterval != 0)
                return;

            // The limit is checked against LB before the delayed step lands. With step and limit
            // 0.2 from 0, LB goes to 0.2, then flips back to 0, then to -0.2, then back to 0.
            if (Numeric.Abs(LB) >= DriftLimit)
                DriftDirection = Numeric.SwapSign(DriftDirection);

            Delay.For(0.2f).Then(ApplyDrift);
        }

        private void ApplyDrift()
            => LB += DriftStep * DriftDirection;

        public abstract void SB(int level);

        protected float DriftStep;

        private int _hitCount;

        protected int DriftDirection;

        protected int DriftInterval;

        protected float DriftLimit;

        private float _drift;

        private float _primarySpeed;

        private float _secondarySpeed;

        private UnityEngine.Vector2 _position;

        private float _scale;
    }
}
