/*
 * Disposable type that raises IK with an int; CK returns an HZ, HK returns a YB, and EK and HK
 * both take a DZ and a callback.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface EY : IDisposable {
        void AK();
        void BK(Action callback);
        HZ CK(YW first, YW second, Action callback);
        void DK();
        void EK(DZ dialog, Action callback);
        void FK(Action callback);
        void GK(MDD mode, bool flag, Action callback);
        YB HK(DZ dialog, Action callback);

        event Action<int> IK;
    }
}
