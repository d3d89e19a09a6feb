/*
 * Disposable contract with one method, GB, that takes a callback.
 */
using System;

namespace A;

public interface DUE : IDisposable
{
    void GB(Action callback);
}
