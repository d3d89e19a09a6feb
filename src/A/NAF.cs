/*
 * Disposable contract extending LW and DW. BJ takes a callback, and four parameterless methods
 * follow it.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A;

public interface NAF : LW, DW, IDisposable
{
    void BJ(Action callback);

    void EM();

    void FM();

    void GM();

    void HM();
}
