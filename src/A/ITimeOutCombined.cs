/*
 * Disposable contract whose Hide callback defaults to null, so callers may leave it out.
 */
using System;

namespace A;

public interface ITimeOutCombined : IDisposable
{
    void Hide(Action callback = null);
}
