/*
 * A disposable whose Dispose does nothing, for places that need some IDisposable.
 */
using System;

namespace Dalvitro.Unity.Widgets
{
    public class EmptyData : IDisposable
    {
        public void Dispose() { }
    }
}
