/*
 * Wraps TG as a single-shot countdown that can be paused and resumed, with two flags keeping calls
 * in order. IB starts only when idle, GB pauses only a running, unpaused timer, HB resumes only
 * when paused, and JB stops the timer and clears both flags.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class FCC : System.IDisposable
    {
        public FCC(System.Action onElapsed)
        {
            _onElapsed = onElapsed;
            _timer = new TG();

            FB = 2f;
        }

        /// <summary>
        /// Read by IB at start, so a change affects only the next run; defaults to 2.
        /// </summary>
        public float FB
        {
            get => _duration;
            set => _duration = value;
        }

        public void Dispose()
            => DisposableExtensions.SafeDispose(_timer);

        public void GB()
        {
            if (!_running || _paused)
                return;

            _paused = true;

            _timer.BB();
        }

        public void HB()
        {
            if (!_paused)
                return;

            _paused = false;

            _timer.CB();
        }

        public void IB()
        {
            if (_running)
                return;

            _running = true;

            _timer.DB(FB, OnElapsed);
        }

        public void JB()
        {
            if (!_running)
                return;

            _running = false;
            _paused = false;

            _timer.EB();
        }

        private void OnElapsed()
        {
            // Cleared before the callback so the callback can start a new run with IB.
            _running = false;

            _onElapsed();
        }

        private readonly System.Action _onElapsed;

        private readonly TG _timer;

        private bool _paused;

        private bool _running;

        private float _duration;
    }
}
