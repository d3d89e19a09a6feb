using System;

namespace A;

/// <summary>
/// Disposable element with two steps that take optional callbacks and two that take none.
/// </summary>
public interface CDF : IDisposable
{
    void LB(Action callback = null);

    void MB(Action callback = null);

    void NB();

    void OB();
}
