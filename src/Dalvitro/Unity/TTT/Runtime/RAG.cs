/*
 * Disposable interface with two settable properties, one read-only boolean and two methods.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface RAG : IDisposable
    {
        Boolean UJ { get; set; }
        String VJ { get; set; }
        Boolean WJ { get; }

        void XJ();
        void YJ();
    }
}
