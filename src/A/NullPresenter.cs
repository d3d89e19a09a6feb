/*
 * Implements IDisposable with an empty constructor and an empty Dispose.
 */
using System;

namespace A
{
    public sealed class NullPresenter : IDisposable
    {
        public NullPresenter()
        {
        }
        public void Dispose()
        {
        }
    }
}
