/*
 * Disposable panel that animates in and out, with optional callbacks; play can be switched on or
 * off.
 */
using System;

namespace A;

public interface IPlayClearPanel : IDisposable
{
    void AnimateIn(Action callback = null);

    void AnimateOut(Action callback = null);

    void DisablePlay();

    void EnablePlay();
}
