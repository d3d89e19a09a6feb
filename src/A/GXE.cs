using System;

namespace A;

/// <summary>
/// Disposable whose callback is optional and null by default.
/// </summary>
public interface GXE : IDisposable
{
    void IB(Action callback = null);
}
