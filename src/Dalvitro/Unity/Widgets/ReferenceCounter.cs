/*
 * Counts retains and releases of a resource and runs an unload callback when the count is at or
 * below zero. Besides each Release, a check is scheduled for the end of the frame in which the
 * counter is made, so a resource nobody has retained by then is unloaded. After unloading, calls
 * still change the count but the callback never runs again. The generic form passes the resource
 * to its callback.
 */
using System;
using Dalvitro.Unity.Chains;

namespace Dalvitro.Unity.Widgets
{
    public class ReferenceCounter
    {
        private readonly Action onUnload;
        private int useCount;

        public ReferenceCounter(Action onUnload = null)
        {
            this.onUnload = onUnload ?? (() => { });
            Wait.ForEndOfFrame(TryUnload);
        }

        public bool IsUnloaded { get; private set; }

        public void Release()
        {
            --useCount;
            TryUnload();
        }

        public void Retain() { ++useCount; }

        private void TryUnload()
        {
            if(IsUnloaded) return;
            // For example, two Retains and one Release leave a count of 1, so nothing unloads; a
            // second Release brings it to 0, and the callback runs.
            if(useCount > 0) return;
            onUnload();
            // Set after the callback, so the unload is marked only once the callback returns.
            IsUnloaded = true;
        }
    }

    public class ReferenceCounter<T>
    {
        private readonly Action<T> onUnload;
        private readonly T resource;
        private int useCount;

        public ReferenceCounter(T resource, Action<T> onUnload)
        {
            this.resource = resource;
            // Unlike the non-generic form, a null onUnload is kept as it is rather than replaced
            // with a no-op.
            this.onUnload = onUnload;
            Wait.ForEndOfFrame(TryUnload);
        }

        public bool IsUnloaded { get; private set; }

        public void Release()
        {
            --useCount;
            TryUnload();
        }

        public void Retain() { ++useCount; }

        private void TryUnload()
        {
            if(IsUnloaded) return;
            if(useCount > 0) return;
            onUnload(resource);
            IsUnloaded = true;
        }
    }
}
