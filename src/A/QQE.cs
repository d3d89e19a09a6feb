/*
 * Disposable contract: an AAB getter GD, a write-only RXE property HD, a generic JD for CD
 * classes, and six parameterless methods.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A;

public interface QQE : IDisposable
{
    AAB GD { get; }

    RXE HD { set; }

    void JD<T>(T item) where T : class, CD;

    void KD();

    void LD();

    void MD();

    void ND();

    void OD();

    void PD();
}
