/*
 * Disposable contract with one method, IB, that takes a callback.
 */
using System;

namespace A;

public interface CUE : IDisposable
{
    void IB(Action callback);
}
