/*
 * Disposable contract with a write-only YEF property HB and three parameterless methods.
 */
using System;

namespace A;

public interface BFF : IDisposable
{
    YEF HB { set; }

    void IB();

    void JB();

    void KB();
}
