/*
 * Paces a periodic action from frame timing: each FB call feeds the frame's delta time to the
 * current one of nine flow states, and that state's Position becomes the span SpanTimer must see
 * pass, in units of the supplied int function, before FB returns true. Each state accumulates a
 * signed value from how the delta time compares with its limits; passing an upper threshold calls
 * IncreaseTo the next index, and passing a lower bound calls ResetTo the previous one. Higher
 * indexes carry smaller Positions, 9 down to 1, so moving up shortens the span. Every switch calls
 * Leave on the old state before an Enter method on the new one.
 */
using System;
using System.Text;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// SIF.FB&lt;IJF&gt; reads this attribute and uses its values for any logging setting the
    /// caller leaves null.
    /// </summary>
    [NJF(OJF.AB, "/logs/networkFlowController.log", false, "")]
    public sealed class IJF
    {
        /// <summary>
        /// Measures the span between true results of FB against readings from hijackEnvelopeFunc.
        /// </summary>
        private readonly SpanTimer _spanTimer;
        private readonly MJF _logger;
        /// <summary>
        /// Index order matters: IncreaseTo and ResetTo move by index, and the Position values fall
        /// as the index rises, from 9 at index 0 to 1 at index 8.
        /// </summary>
        private readonly IFlowState[] _states;
        private IFlowState _currentState;
        /// <summary>
        /// Created lazily by AppendLog, so it stays null until the first message arrives.
        /// </summary>
        private StringBuilder _logBuilder;

        /// <summary>
        /// hijackEnvelopeFunc must return an int reading that SpanTimer can subtract; elapsed span
        /// is the difference between two readings.
        /// </summary>
        public IJF(Func<int> hijackEnvelopeFunc)
        {
            _logger = DMF.EB<IJF>(null);
            // Each state's callbacks point only at its neighbours, so the state can move one index
            // up or down per switch; index 0 has no reset and index 8 has no increase.
            _states = new IFlowState[]
            {
                new StartFlowState(9, 0.11f, 2f, 0.05f, () => IncreaseTo(1)),
                new MiddleFlowState(8, 0.11f, 0.23f, -2f, () => IncreaseTo(2), () => ResetTo(0)),
                new MiddleFlowState(7, 0.23f, 0.34f, -2f, () => IncreaseTo(3), () => ResetTo(1)),
                new MiddleFlowState(6, 0.34f, 0.45f, -2f, () => IncreaseTo(4), () => ResetTo(2)),
                new MiddleFlowState(5, 0.45f, 0.56f, -2f, () => IncreaseTo(5), () => ResetTo(3)),
                new MiddleFlowState(4, 0.56f, 0.67f, -3f, () => IncreaseTo(6), () => ResetTo(4)),
                new MiddleFlowState(3, 0.67f, 0.78f, -3f, () => IncreaseTo(7), () => ResetTo(5)),
                new MiddleFlowState(2, 0.78f, 0.89f, -4f, () => IncreaseTo(8), () => ResetTo(6)),
                new EndFlowState(1, 0.89f, -5f, 0.05f, () => ResetTo(7))
            };
            _spanTimer = new SpanTimer(hijackEnvelopeFunc, new Action<string>(AppendLog));
            // Starts at index 5, Position 4, and enters it as if reached by an increase.
            _currentState = _states[5];
            _currentState.EnterAfterIncrease();
        }

        /// <summary>
        /// Returns true at most once per call, and only when the span since the last true result
        /// has reached the current state's Position.
        /// </summary>
        public bool FB(float deltaTime)
        {
            // The state may switch during this call, so Position is read afterwards, from the new
            // state.
            _currentState.Update(JJF.EB(deltaTime, 0.0f));
            int timeSpanMilliseconds = _currentState.Position;
            if (!_spanTimer.HasElapsed(timeSpanMilliseconds))
                return false;
            // The timer restarts only on success, so calls that return false keep counting toward
            // the same span.
            _spanTimer.Reset();
            return true;
        }

        private void AppendLog(string message)
        {
            if (_logBuilder == null)
                _logBuilder = new StringBuilder();
            // The message is passed as the format string itself with no arguments.
            _logBuilder.AppendFormat(message);
        }

        /// <summary>
        /// Leave runs first, so the outgoing state's accumulator is zeroed before the previous
        /// index is entered.
        /// </summary>
        private void ResetTo(int newPosition)
        {
            _currentState.Leave();
            _currentState = _states[newPosition];
            _currentState.EnterAfterReset();
        }

        private void FlushLog(string message)
        {
            AppendLog(message);
            string log = _logBuilder.ToString();
            // Setting Length to 0 clears the builder for reuse after its text is handed to the
            // logger.
            _logBuilder.Length = 0;
            _logger.AB(log);
        }

        private void IncreaseTo(int newPosition)
        {
            _currentState.Leave();
            _currentState = _states[newPosition];
            _currentState.EnterAfterIncrease();
        }

        /// <summary>
        /// Top state, Position 1, with no higher state: it can only reset downward once the
        /// accumulator falls below _increaseDeltaTime.
        /// </summary>
        private sealed class EndFlowState : IFlowState
        {
            private readonly Action _setMaxStepsAction;
            private readonly float _increaseDeltaTime;
            private readonly float _deflationDeltaTime;
            private readonly float _calmLoad;
            private float _accumulated;
            private int _position;

            public EndFlowState(int sizePosition, float calmLoad, float increaseDeltaTime, float deflationDeltaTime,
                Action setMaxStepsAction)
            {
                _calmLoad = calmLoad;
                _setMaxStepsAction = setMaxStepsAction;
                _increaseDeltaTime = increaseDeltaTime;
                _deflationDeltaTime = deflationDeltaTime;
                Position = sizePosition;
            }

            public int Position
            {
                get { return _position; }
                private set { _position = value; }
            }

            public void EnterAfterReset()
            {
            }

            public void EnterAfterIncrease()
            {
            }

            public void Leave()
            {
                _accumulated = 0.0f;
            }

            /// <summary>
            /// Example with index 8's values (calm load 0.89, bound -5, recovery 0.05): deltaTime 0
            /// gives a step of -0.89 per call, so accumulation is -4.45 after five calls and -5.34
            /// after six, which triggers ResetTo(7).
            /// </summary>
            public void Update(float deltaTime)
            {
                float step = 0.0f;
                // Below _calmLoad the step is negative; otherwise a negative total recovers by
                // _deflationDeltaTime, and a non-negative total stays put.
                if (deltaTime < _calmLoad)
                    step = deltaTime - _calmLoad;
                else if (_accumulated < 0.0f)
                    step = _deflationDeltaTime;
                _accumulated += step;
                // Every update writes the accumulator, threshold, position, limits and step into
                // QJF's static fields.
                QJF.BB = _accumulated;
                QJF.FB = 999f;
                QJF.GB = Position;
                QJF.IB = _calmLoad;
                QJF.HB = 1f;
                QJF.AB = step;
                if (_accumulated >= _increaseDeltaTime)
                    return;
                _setMaxStepsAction();
            }
        }

        /// <summary>
        /// Middle states move up when the accumulator rises above _threshold and down when it falls
        /// below _softIncreaseTime; _clock records how long ago the last upward move happened.
        /// </summary>
        private sealed class MiddleFlowState : IFlowState
        {
            private readonly Action _resetAction;
            private readonly float _softIncreaseTime;
            private readonly Action _increaseAction;
            private readonly ElapsedClock _clock;
            private readonly float _increaseStep;
            private readonly YLF _limit;
            private readonly float _hardIncreaseTime;
            private float _accumulated;
            private float _threshold;
            private int _position;

            /// <summary>
            /// Sets _threshold and _hardIncreaseTime to the same starting value.
            /// </summary>
            public MiddleFlowState(int position, YLF limit, float hardIncreaseTime, float softIncreaseTime,
                float increaseStep, Action increaseAction, Action resetAction)
            {
                _limit = limit;
                _softIncreaseTime = softIncreaseTime;
                _increaseStep = increaseStep;
                _increaseAction = increaseAction;
                _resetAction = resetAction;
                _threshold = _hardIncreaseTime = hardIncreaseTime;
                _clock = new ElapsedClock();
                Position = position;
            }

            /// <summary>
            /// Uses a fixed step of 0.05 and a hard threshold of 2; each entry in _states calls
            /// this overload.
            /// </summary>
            public MiddleFlowState(int position, float lowerLimit, float upperLimit, float softIncreaseTime,
                Action increaseAction, Action resetAction)
            {
                _limit = new AMF(lowerLimit, upperLimit);
                _increaseStep = 0.05f;
                _threshold = _hardIncreaseTime = 2f;
                _softIncreaseTime = softIncreaseTime;
                _increaseAction = increaseAction;
                _resetAction = resetAction;
                _clock = new ElapsedClock();
                Position = position;
            }

            public int Position
            {
                get { return _position; }
                private set { _position = value; }
            }

            /// <summary>
            /// Each downward return multiplies the threshold by 1.2, and then JJF.DB combines it
            /// with _hardIncreaseTime using a factor from the time since the last increase divided
            /// by 5000 and passed through JJF.BB with 1.
            /// </summary>
            public void EnterAfterReset()
            {
                _threshold *= 1.2f;
                int elapsed = JJF.EB(_clock.ElapsedMilliseconds - 1, 0);
                float factor = JJF.BB(elapsed/5000f, 1f);
                _threshold = JJF.DB(factor, _threshold, _hardIncreaseTime);
                // Stopping freezes ElapsedMilliseconds until the next Restart.
                _clock.Stop();
            }

            public void EnterAfterIncrease()
            {
                // An upward entry discards any growth that resets had added to the threshold.
                _threshold = _hardIncreaseTime;
            }

            public void Leave()
            {
                _accumulated = 0.0f;
            }

            /// <summary>
            /// Example at index 1 (limits 0.11 and 0.23, soft -2, hard 2): a deltaTime between the
            /// limits moves an accumulator of 0.1 toward zero by 0.05, to 0.05, while deltaTime
            /// 0.73 adds 0.5 per call, so the third call reaches 1.5 and the fifth reaches 2.5,
            /// exceeding 2 and calling IncreaseTo(2).
            /// </summary>
            public void Update(float deltaTime)
            {
                float step;
                if (deltaTime < _limit.DB)
                    step = deltaTime - _limit.DB;
                else if (deltaTime > _limit.CB)
                    step = deltaTime - _limit.CB;
                else
                    step = _accumulated >= 0.0f ? -_increaseStep : _increaseStep;
                _accumulated += step;
                QJF.BB = _accumulated;
                QJF.FB = _threshold;
                QJF.GB = Position;
                QJF.IB = _limit.DB;
                QJF.HB = _limit.CB;
                QJF.AB = step;
                // Checked before the threshold, so one update triggers at most one switch.
                if (_accumulated < _softIncreaseTime)
                {
                    _resetAction();
                }
                else
                {
                    if (_accumulated <= _threshold)
                        return;
                    // Restarted only on increase, so the elapsed time EnterAfterReset reads is the
                    // time spent since moving up.
                    _clock.Restart();
                    _increaseAction();
                }
            }
        }

        /// <summary>
        /// Bottom state, Position 9, with no lower state: only deltaTime above _limit adds to the
        /// accumulator, and crossing _threshold moves to index 1.
        /// </summary>
        private sealed class StartFlowState : IFlowState
        {
            private readonly Action _increaseAction;
            private readonly ElapsedClock _clock;
            private readonly float _limit;
            private readonly float _increaseStep;
            private readonly float _hardIncreaseTime;
            private float _accumulated;
            private float _threshold;
            private int _position;

            public StartFlowState(int position, float lowerLimit, float hardIncreaseTime, float increaseStep, Action increaseAction)
            {
                _limit = lowerLimit;
                _increaseStep = increaseStep;
                _increaseAction = increaseAction;
                _threshold = _hardIncreaseTime = hardIncreaseTime;
                _clock = new ElapsedClock();
                Position = position;
            }

            public int Position
            {
                get { return _position; }
                private set { _position = value; }
            }

            /// <summary>
            /// Same threshold growth as the middle states, with a factor of 1.15 and a time scale
            /// of 4000 instead of 1.2 and 5000.
            /// </summary>
            public void EnterAfterReset()
            {
                _threshold *= 1.15f;
                int elapsed = JJF.EB(_clock.ElapsedMilliseconds - 1, 0);
                float factor = JJF.BB(elapsed/4000f, 1f);
                _threshold = JJF.DB(factor, _threshold, _hardIncreaseTime);
                _clock.Stop();
            }

            public void EnterAfterIncrease()
            {
            }

            public void Leave()
            {
                _accumulated = 0.0f;
            }

            /// <summary>
            /// Example with index 0's values (limit 0.11, threshold 2): deltaTime 0.86 adds 0.75
            /// per call, reaching 1.5 after two calls and 2.25 after three, which calls
            /// IncreaseTo(1).
            /// </summary>
            public void Update(float deltaTime)
            {
                float step;
                if (deltaTime > _limit)
                    step = deltaTime - _limit;
                else
                    step = _accumulated >= 0.0f ? -_increaseStep : _increaseStep;
                _accumulated += step;
                QJF.BB = _accumulated;
                QJF.FB = _threshold;
                QJF.GB = Position;
                QJF.IB = 0.0f;
                QJF.HB = _limit;
                QJF.AB = step;
                if (_accumulated <= _threshold)
                    return;
                _clock.Restart();
                _increaseAction();
            }
        }

        /// <summary>
        /// Holds a start reading from the supplied function; Reset runs in the constructor, so the
        /// first span counts from construction.
        /// </summary>
        private sealed class SpanTimer
        {
            private readonly Func<int> _interrogationFunc;
            private readonly Action<string> _debugLogAction;
            private int _startTime;

            public SpanTimer(Func<int> interrogationFunc, Action<string> debugLogAction)
            {
                _interrogationFunc = interrogationFunc;
                _debugLogAction = debugLogAction;
                Reset();
            }

            public void Reset()
            {
                _startTime = _interrogationFunc();
            }

            /// <summary>
            /// Writes the target and the measured span to QJF before comparing them; an equal span
            /// counts as elapsed.
            /// </summary>
            public bool HasElapsed(int targetSpanTime)
            {
                int elapsed = _interrogationFunc() - _startTime;
                QJF.LB = targetSpanTime;
                QJF.DB = elapsed;
                return elapsed >= targetSpanTime;
            }
        }

        /// <summary>
        /// Measures milliseconds between Restart and either Stop or, while still running, the
        /// current CMF.AB reading.
        /// </summary>
        private sealed class ElapsedClock
        {
            private DateTime _startTime;
            private DateTime? _stopTime;

            public int ElapsedMilliseconds
            {
                get
                {
                    // When stopped, the stop time replaces CMF.AB, so the value stays fixed after
                    // Stop.
                    DateTime now = _stopTime ?? CMF.AB;
                    return (int) (now - _startTime).TotalMilliseconds;
                }
            }

            public void Restart()
            {
                _startTime = CMF.AB;
                _stopTime = null;
            }

            public void Stop()
            {
                _stopTime = CMF.AB;
            }
        }

        /// <summary>
        /// The contract IJF drives: Update once per FB call, Leave on the outgoing state, then
        /// EnterAfterReset or EnterAfterIncrease on the incoming state.
        /// </summary>
        private interface IFlowState
        {
            int Position { get; }

            void EnterAfterReset();

            void EnterAfterIncrease();

            void Leave();

            void Update(float deltaTime);
        }
    }
}
