/*
 * Disposable type with a WMD UQ; SQ's value defaults to null and TQ's value defaults to 0.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface IMD : IDisposable {
        WMD UQ { get; }

        void QQ();
        void RQ();
        void SQ(float? value = null);
        void TQ(float value = 0f);
    }
}
