/*
 * Disposable handle with an enable flag, a name, and an existence check.
 */
using System;

namespace Lanrimex.Unity.Core
{
    public interface IInstance : IDisposable
    {
        bool Enabled { get; set; }
        string Name { get; set; }
        bool StillExists { get; }

        void Disable();
        void Enable();
    }
}
