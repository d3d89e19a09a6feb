using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Counts users of a resource and runs the unload action once the count is back to zero; a
    /// resource nobody retains by the end of its first frame is unloaded then.
    /// </summary>
    public class UseCounter
    {
        private readonly Action onUnload;
        private int useCount;

        public UseCounter(Action onUnload = null)
        {
            this.onUnload = onUnload ?? (() => { });
            Delay.ForEndOfFrame(TryUnload);
        }

        public bool IsUnloaded { get; private set; }

        public void Release()
        {
            --useCount;
            TryUnload();
        }

        public void Retain()
        {
            ++useCount;
        }

        private void TryUnload()
        {
            if (IsUnloaded) return;
            if (useCount > 0) return;
            onUnload();
            IsUnloaded = true;
        }
    }
}
