/*
 * Nine read-only properties plus TB and UB; UB takes the same NY type that MB returns.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface AAB {
        AY KB { get; }
        ZX LB { get; }
        NY MB { get; }
        bool NB { get; }
        JBB OB { get; }
        ZZ PB { get; }
        UW QB { get; }
        UW RB { get; }
        QT SB { get; }

        void TB();
        void UB(NY value);
    }
}
