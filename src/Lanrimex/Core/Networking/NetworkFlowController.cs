/*
 * Decides on each call whether a periodic network update is due, lengthening or shortening the
 * frame gap between updates according to a strength reading. The controller holds a ladder of nine
 * states, from index 0 (interval 9) to index 8 (interval 1). Each ShouldUpdate call feeds the
 * strength into the current state, whose accumulator rises when strength is above its band and
 * falls when below. Crossing a threshold fires a callback that moves one rung up or down the
 * ladder. A Counter then compares the frames elapsed since the last true result with the current
 * state's interval, and every state update also writes its figures to TempFlowLogger.
 */
using System;
using System.Text;
using Lanrimex.Core.Diagnostics;
using Lanrimex.Core.Extensions;

namespace Lanrimex.Core.Networking
{
    [Logger(LogLevels.Debug, "/logs/networkFlowController.log")]
    public class NetworkFlowController
    {
        /// <summary>
        /// Holds the frame count at the last true result of ShouldUpdate; the interval is measured
        /// from there.
        /// </summary>
        private readonly Counter counter;
        private readonly Logger logger;
        /// <summary>
        /// Ordered from worst to best. Each entry's callbacks name the indices next to it (i+1 to
        /// improve, i-1 to degrade), so inserting or reordering entries means renumbering every
        /// lambda.
        /// </summary>
        private readonly IState[] states;
        private IState currentState;
        private StringBuilder logBuilder;

        public NetworkFlowController(Func<int> getFrameCount)
        {
            logger = Y.Log4Type<NetworkFlowController>(null);

            // The mid states use the six-argument MidState constructor, so each gets midAdjust
            // 0.05 and an improve threshold of 2. Their degrade thresholds deepen from -2 to -4
            // toward the better end, so falling from a good state takes more accumulated
            // shortfall. The lambdas capture this controller, which means transitions happen from
            // inside a state's Update.
            states = new IState[]
            {
                new WorstState(9, 0.11f, 2f, 0.05f, () => ImproveTo(1)),
                new MidState(8, 0.11f, 0.23f, -2f, () => ImproveTo(2), () => DegradeTo(0)),
                new MidState(7, 0.23f, 0.34f, -2f, () => ImproveTo(3), () => DegradeTo(1)),
                new MidState(6, 0.34f, 0.45f, -2f, () => ImproveTo(4), () => DegradeTo(2)),
                new MidState(5, 0.45f, 0.56f, -2f, () => ImproveTo(5), () => DegradeTo(3)),
                new MidState(4, 0.56f, 0.67f, -3f, () => ImproveTo(6), () => DegradeTo(4)),
                new MidState(3, 0.67f, 0.78f, -3f, () => ImproveTo(7), () => DegradeTo(5)),
                new MidState(2, 0.78f, 0.89f, -4f, () => ImproveTo(8), () => DegradeTo(6)),
                new BestState(1, 0.89f, -5f, 0.05f, () => DegradeTo(7))
            };

            counter = new Counter(getFrameCount, AppendLog);
            // Starts in the middle, at index 5 (interval 4, band 0.56 to 0.67). ImproveTo sets
            // that state's improve threshold to its standard value of 2.
            currentState = states[5];
            currentState.ImproveTo();
        }

        /// <summary>
        /// The state is updated on every call, not only when an update is due, so accumulators
        /// advance once per call. A transition fired inside Update replaces currentState before
        /// Interval is read, so the new interval applies at once.
        /// </summary>
        public bool ShouldUpdate(float strength)
        {
            currentState.Update(strength.Floor(0));

            var interval = currentState.Interval;
            if (counter.Test(interval))
            {
                // Restarting the count here makes the next true result wait a full interval from
                // this frame.
                counter.Reset();
                return true;
            }

            return false;
        }

        private void AppendLog(string s)
        {
            // The builder is created lazily and reused; FinaliseLog empties it by setting Length
            // to 0 after writing it out.
            if (logBuilder == null) logBuilder = new StringBuilder();
            logBuilder.AppendFormat(s);
        }

        /// <summary>
        /// Leave runs first so the outgoing state starts from a zero accumulator if it is entered
        /// again. The callback is the last step of each state's Update, so the old state does no
        /// further work after the switch.
        /// </summary>
        private void DegradeTo(int i)
        {
            currentState.Leave();
            currentState = states[i];
            currentState.DegradeTo();
        }

        private void FinaliseLog(string s)
        {
            AppendLog(s);
            var v = logBuilder.ToString();
            logBuilder.Length = 0;
            logger.Debug(v);
        }

        private void ImproveTo(int i)
        {
            currentState.Leave();
            currentState = states[i];
            currentState.ImproveTo();
        }

        /// <summary>
        /// Top rung, which can only degrade. Strength below minValue pushes the accumulator down by
        /// the shortfall; while it is negative and strength is adequate, it recovers by midAdjust
        /// per call. For example, strength 0.49 adds -0.4 per call and passes -5 on the 13th call.
        /// </summary>
        private class BestState : IState
        {
            private readonly Action degrade;
            private readonly float degradeThreshold;
            private readonly float midAdjust;
            private readonly float minValue;
            private float accumulator;

            public BestState(int interval, float minValue,
                             float degradeThreshold, float midAdjust, Action degrade)
            {
                this.minValue = minValue;
                this.degrade = degrade;
                this.degradeThreshold = degradeThreshold;
                this.midAdjust = midAdjust;
                Interval = interval;
            }

            public int Interval { get; private set; }

            public void DegradeTo() {}

            public void ImproveTo() {}

            public void Leave()
            {
                accumulator = 0;
            }

            public void Update(float strength)
            {
                float adjust;

                if (strength < minValue) adjust = strength - minValue;
                else if (accumulator < 0) adjust = midAdjust;
                else adjust = 0;

                accumulator += adjust;

                TempFlowLogger.Accumulator = accumulator;
                TempFlowLogger.ImproveThreshold = 999f;
                TempFlowLogger.Interval = Interval;
                TempFlowLogger.MinValue = minValue;
                TempFlowLogger.MaxValue = 1;
                TempFlowLogger.a = adjust;

                // degradeThreshold is negative (-5 in the table), so only sustained shortfall
                // triggers this.
                if (accumulator < degradeThreshold) degrade();
            }
        }

        /// <summary>
        /// Middle rung with a band [Min, Max]. Readings outside the band move the accumulator by
        /// the distance beyond the bound; readings inside pull it back toward zero by midAdjust.
        /// Crossing the negative degrade threshold or the positive improve threshold triggers a
        /// transition.
        /// </summary>
        private class MidState : IState
        {
            private readonly Action degrade;
            private readonly float degradeThreshold;
            private readonly Action improve;
            private readonly Timer improvedTimer;
            private readonly float midAdjust;
            private readonly IFRange range;
            private readonly float stdImproveThreshold;
            private float accumulator;
            private float improveThreshold;

            public MidState(int interval, IFRange range, float improveThreshold,
                            float degradeThreshold, float midAdjust,
                            Action improve, Action degrade)
            {
                this.range = range;
                this.degradeThreshold = degradeThreshold;
                this.midAdjust = midAdjust;
                this.improve = improve;
                this.degrade = degrade;
                this.improveThreshold = stdImproveThreshold = improveThreshold;
                improvedTimer = new Timer();
                Interval = interval;
            }

            public MidState(int interval, float min, float max,
                            float degradeThreshold,
                            Action improve, Action degrade)
            {
                range = new FOpenRange(min, max);
                midAdjust = 0.05f;
                improveThreshold = stdImproveThreshold = 2f;
                this.degradeThreshold = degradeThreshold;
                this.improve = improve;
                this.degrade = degrade;
                improvedTimer = new Timer();
                Interval = interval;
            }

            public int Interval { get; private set; }

            /// <summary>
            /// Runs when this state is entered from the rung above. It raises the improve
            /// threshold, so leaving upward again becomes harder after a fall back.
            /// </summary>
            public void DegradeTo()
            {
                improveThreshold *= 1.2f;

                // Uses the milliseconds between leaving upward (timer Reset) and this fall back
                // (timer Stop), scaled by 5000. The ratio is passed through Floor and Cap, then
                // used with Denorm to pick a threshold between the raised and the standard value.
                var ratio = ((improvedTimer.Time - 1).Floor(0)/5000f)
                    .Cap(1);

                improveThreshold = ratio.Denorm(improveThreshold, stdImproveThreshold);
                improvedTimer.Stop();
            }

            public void ImproveTo()
            {
                // Entering from below discards any raise left by earlier falls back into this
                // state.
                improveThreshold = stdImproveThreshold;
            }

            public void Leave()
            {
                accumulator = 0;
            }

            public void Update(float strength)
            {
                float adjust;

                // Example for band 0.56 to 0.67: strength 0.9 adds 0.23 per call and exceeds 2 on
                // the 9th call, while strength 0.3 adds -0.26 and falls below -3 on the 12th call.
                if (strength < range.Min) adjust = strength - range.Min;
                else if (strength > range.Max) adjust = strength - range.Max;
                else adjust = accumulator < 0 ? midAdjust : -midAdjust;

                accumulator += adjust;

                TempFlowLogger.Accumulator = accumulator;
                TempFlowLogger.ImproveThreshold = improveThreshold;
                TempFlowLogger.Interval = Interval;
                TempFlowLogger.MinValue = range.Min;
                TempFlowLogger.MaxValue = range.Max;
                TempFlowLogger.a = adjust;

                if (accumulator < degradeThreshold) degrade();
                else if (accumulator > improveThreshold)
                {
                    // Starts the timer that DegradeTo reads if this state is entered again from
                    // above.
                    improvedTimer.Reset();
                    improve();
                }
            }
        }

        /// <summary>
        /// Bottom rung, which can only improve. Strength above maxValue raises the accumulator by
        /// the excess; otherwise the accumulator drifts toward zero by midAdjust. For example,
        /// strength 0.61 adds 0.5 per call and exceeds 2 on the 5th call.
        /// </summary>
        private class WorstState : IState
        {
            private readonly Action improve;
            private readonly Timer improvedTimer;
            private readonly float maxValue;
            private readonly float midAdjust;
            private readonly float stdImproveThreshold;
            private float accumulator;
            private float improveThreshold;

            public WorstState(int interval, float maxValue, float improveThreshold,
                              float midAdjust, Action improve)
            {
                this.maxValue = maxValue;
                this.midAdjust = midAdjust;
                this.improve = improve;
                this.improveThreshold = stdImproveThreshold = improveThreshold;
                improvedTimer = new Timer();
                Interval = interval;
            }

            public int Interval { get; private set; }

            public void DegradeTo()
            {
                // Same scheme as MidState.DegradeTo, with a 1.15 factor and a 4000 ms scale.
                improveThreshold *= 1.15f;

                var ratio = ((improvedTimer.Time - 1).Floor(0)/4000f)
                    .Cap(1);

                improveThreshold = ratio.Denorm(improveThreshold, stdImproveThreshold);
                improvedTimer.Stop();
            }

            public void ImproveTo() {}

            public void Leave()
            {
                accumulator = 0;
            }

            public void Update(float strength)
            {
                float adjust;

                if (strength > maxValue) adjust = strength - maxValue;
                else adjust = accumulator < 0 ? midAdjust : -midAdjust;

                accumulator += adjust;

                TempFlowLogger.Accumulator = accumulator;
                TempFlowLogger.ImproveThreshold = improveThreshold;
                TempFlowLogger.Interval = Interval;
                TempFlowLogger.MinValue = 0;
                TempFlowLogger.MaxValue = maxValue;
                TempFlowLogger.a = adjust;

                if (accumulator > improveThreshold)
                {
                    improvedTimer.Reset();
                    improve();
                }
            }
        }

        /// <summary>
        /// Measures elapsed frames through the supplied delegate; the constructor calls Reset, so
        /// counting starts at construction.
        /// </summary>
        private class Counter
        {
            private readonly Func<int> getFrameCount;
            private readonly Action<string> log;
            private int frameCount;

            public Counter(Func<int> getFrameCount, Action<string> log)
            {
                this.getFrameCount = getFrameCount;
                this.log = log;
                Reset();
            }

            public void Reset()
            {
                frameCount = getFrameCount();
            }

            /// <summary>
            /// Example: after Reset at frame 100 with interval 4, calls at frames 101 to 103 return
            /// false and the call at frame 104 returns true.
            /// </summary>
            public bool Test(int interval)
            {
                var currentFrameCount = getFrameCount();
                var elapsedFrameCount = currentFrameCount - frameCount;


                TempFlowLogger.TargetFrameCount = interval;
                TempFlowLogger.ElapsedFrameCount = elapsedFrameCount;

                return elapsedFrameCount >= interval;
            }
        }

        /// <summary>
        /// Stopwatch in milliseconds: Time keeps growing after Reset until Stop freezes it at that
        /// moment.
        /// </summary>
        private class Timer
        {
            private DateTime? endTime;
            private DateTime startTime;

            public int Time
            {
                // A null endTime means the timer is still running, so the current clock time is
                // used.
                get { return (int) ((endTime ?? UtcClock.Now) - startTime).TotalMilliseconds; }
            }

            public void Reset()
            {
                startTime = UtcClock.Now;
                endTime = null;
            }

            public void Stop()
            {
                endTime = UtcClock.Now;
            }
        }

        /// <summary>
        /// Contract between the controller and each rung: DegradeTo or ImproveTo runs on the state
        /// being entered, Leave on the state being left, and Update once per ShouldUpdate call.
        /// </summary>
        private interface IState
        {
            int Interval { get; }

            void DegradeTo();
            void ImproveTo();
            void Leave();
            void Update(float strength);
        }
    }
}
