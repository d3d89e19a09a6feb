/*
 * A disposable marker type with no members beyond IDisposable's Dispose.
 */
using System;

namespace Lanrimex.Unity.Core.Natives
{
    public interface INativeCallbackToken : IDisposable
    {
    }
}
