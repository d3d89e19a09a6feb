/*
 * Declares four read-only properties and nine methods: VB through AC each take one callback, BC
 * and EC also take failure callbacks, with BC returning a UT, and DC takes none.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface VU {
        bool SB { get; }
        string TB { get; }
        YU UB { get; }
        bool CC { get; }

        void VB(Action callback);
        void WB(Action callback);
        void XB(Action callback);
        void YB(Action callback);
        void ZB(Action callback);
        void AC(Action callback);
        UT BC(Action callback, Action onFailure);
        void DC();
        void EC(Action onSuccess, Action onFailure);
    }
}
