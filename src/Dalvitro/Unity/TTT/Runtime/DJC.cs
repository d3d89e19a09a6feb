/*
 * GB returns a DJC, so calls can chain, and FB reads an int.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface DJC {
        int FB { get; }

        DJC GB(Action<int> first, Action<int> second, Action<int> third);
        void HB();
        void IB();
        void JB();
    }
}
