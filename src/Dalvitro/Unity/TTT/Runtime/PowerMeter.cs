/*
 * Implements CTB as a power meter whose Power is raised by Tick. On every _increaseEvery-th call,
 * Tick first advances the multiplier with GK.UB if GK.AB(Power) reaches the threshold. After
 * NJ.AB(0.2f), it then adds _increaseUnit times the multiplier. SetDifficulty chooses the step,
 * interval, threshold, MaxPower and TargetPower for a PHC value. IsActive always reads true and
 * ignores writes.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class PowerMeter : CTB
    {
        private float _increaseUnit;
        private int _counter;
        private int _multiplierBase;
        private int _increaseEvery;
        private float _multiplierThreshold;
        private float _power;
        private float _maxPower;
        private float _targetPower;
        private Vector2 _aim;
        private float _curve;

        public PowerMeter()
        {
            // The PHC.AB case never sets MaxPower, so 70 stays in effect. The TargetPower of 80 is
            // replaced with 60 at once by the SetDifficulty call below.
            MaxPower = 70f;
            TargetPower = 80f;
            _multiplierBase = 1;
            // PHC.AB sets the step to zero, so Tick adds nothing to Power until a harder
            // difficulty is set.
            SetDifficulty(PHC.AB);
        }

        public float Power
        {
            get { return _power; }
            set { _power = value; }
        }

        public bool IsActive
        {
            get { return true; }
            set { }
        }

        public float MaxPower
        {
            get { return _maxPower; }
            set { _maxPower = value; }
        }

        public float TargetPower
        {
            get { return _targetPower; }
            set { _targetPower = value; }
        }

        public Vector2 Aim
        {
            get { return _aim; }
            set { _aim = value; }
        }

        public float Curve
        {
            get { return _curve; }
            set { _curve = value; }
        }

        public void Tick()
        {
            _counter++;
            // _counter is never reset, so with an interval of 3 the calls numbered 3, 6, 9 and so
            // on go through, and with 1 every call does.
            if (_counter % _increaseEvery != 0)
                return;

            if (GK.AB(this.Power) >= _multiplierThreshold)
            {
                _multiplierBase = GK.UB(_multiplierBase);
            }

            // MeterIncreasing reads _increaseUnit and _multiplierBase when it runs, after the 0.2
            // delay, not when the tick happened.
            NJ.AB(0.2f).BB(() => MeterIncreasing());
        }

        public void SetDifficulty(PHC difficulty)
        {
            // For example, PHC.CB acts on every second tick and adds 0.2 times the multiplier.
            // With a multiplier of 1, ten ticks give five steps and add 1.0 to Power.
            switch (difficulty)
            {
                // This case leaves MaxPower as it was, so going back to PHC.AB after a harder
                // level keeps the higher limit.
                case PHC.AB:
                    _increaseUnit = 0f;
                    _increaseEvery = 3;
                    _multiplierThreshold = 0.2f;
                    TargetPower = 60f;
                    break;
                case PHC.BB:
                    _increaseUnit = 0.2f;
                    _increaseEvery = 3;
                    _multiplierThreshold = 0.4f;
                    MaxPower = 75f;
                    TargetPower = 58f;
                    break;
                case PHC.CB:
                    _increaseUnit = 0.2f;
                    _increaseEvery = 2;
                    _multiplierThreshold = 0.6f;
                    MaxPower = 80f;
                    TargetPower = 56f;
                    break;
                case PHC.DB:
                    _increaseUnit = 0.2f;
                    _increaseEvery = 1;
                    _multiplierThreshold = 0.8f;
                    MaxPower = 90f;
                    TargetPower = 56f;
                    break;
                // Any PHC value without its own case gets the fastest settings, with MaxPower at
                // 100.
                default:
                    _increaseUnit = 0.2f;
                    _increaseEvery = 1;
                    _multiplierThreshold = 0.8f;
                    MaxPower = 100f;
                    TargetPower = 56f;
                    break;
            }
        }

        private void MeterIncreasing()
        {
            this.Power += _increaseUnit * _multiplierBase;
        }
    }
}
