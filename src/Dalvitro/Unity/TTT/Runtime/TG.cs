using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// The reusable timer under the names its callers use: BB pauses, CB resumes, DB starts
    /// again with a new delay and callback, EB stops.
    /// </summary>
    public sealed class TG : ReusableTimer
    {
        public void BB()
        {
            Pause();
        }

        public void CB()
        {
            Resume();
        }

        public void DB(float delay, Action callback)
        {
            Start(delay, callback);
        }

        public void EB()
        {
            Stop();
        }
    }
}
