/*
 * Disposable contract: an AAB getter KB, a write-only HRE property LB, and a generic MB for class
 * items that implement CD.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A;

public interface MQE : IDisposable
{
    AAB KB { get; }

    HRE LB { set; }

    void MB<T>(T item) where T : class, CD;
}
