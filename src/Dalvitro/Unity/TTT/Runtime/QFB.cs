using Lanrimex.Unity.Runtime;
using Lanrimex.Unity.Runtime.Child;
using Lanrimex.Unity.Runtime.Foundation;
using System;
using Lanrimex.Unity.Runtime.Cache;
using Lanrimex.Unity.Runtime.Config;
using Dalvitro.Unity.TTT.Runtime.Data;
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;

    /// <summary>
    /// 누적된 시간을 2분마다 반영하도록 한다.
    /// </summary>
    public sealed class QFB : IDisposable
    {
        private static int counter;
        private System.DateTime startTime;
        private AH timer;
        private bool running;

        /// <summary>
        /// 새 누적 시간 객체를 만든다.
        /// </summary>
        public QFB()
        {
            // Counting starts at once on creation.
            StartCounting();
        }

        public void Dispose()
        {
            // The timer is stopped first so it cannot fire and commit a second time.
            UJ.AB(timer);
            Commit();
        }

        /// <summary>
        /// 카운트를 실행한다.
        /// </summary>
        public void DB()
        {
            StartCounting();
        }

        /// <summary>
        /// 카운트를 중단한다.
        /// </summary>
        public void EB()
        {
            UJ.AB(timer);
            Commit();
        }

        private void OnTimer()
        {
            UJ.AB(timer);
            Commit();
            // Each two-minute tick commits what has passed and restarts from now.
            StartCounting();
        }

        private void StartCounting()
        {
            startTime = System.DateTime.UtcNow;
            running = true;
            // 120 seconds gives the two-minute cycle.
            timer = new AH(120f, OnTimer).MB();
        }

        private void Commit()
        {
            // Only time from a running count is added, and only once.
            if (!running)
            {
                return;
            }
            running = false;
            // Clamped so a clock step back never takes time away, then truncated to whole seconds.
            var seconds = (int)GK.FB((System.DateTime.UtcNow - startTime).TotalSeconds, 0d);
            YOB data = JPB.RB;
            // Adds to the stored total and never replaces it.
            data.GC = data.GC + seconds;
        }
    }
}
