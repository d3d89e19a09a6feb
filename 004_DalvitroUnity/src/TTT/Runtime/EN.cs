using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Counts users of a resource and runs the unload action once the count is back to zero; a
    /// resource nobody retains by the end of its first frame is unloaded then.
    /// </summary>
    public class EN
    {
        private readonly Action onUnload;
        private int useCount;

        public EN(Action onUnload = null)
        {
            this.onUnload = onUnload ?? (() => { });
            Delay.ForEndOfFrame(TryUnload);
        }

        public bool EB { get; private set; }

        public void FB()
        {
            --useCount;
            TryUnload();
        }

        public void GB()
        {
            ++useCount;
        }

        private void TryUnload()
        {
            if (EB) return;
            if (useCount > 0) return;
            onUnload();
            EB = true;
        }
    }
}
