/*
 * Disposable type whose HB and IB both return WDB; only HB also takes an NFB handler.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface BEB : IDisposable {
        bool GB { get; }
        WDB HB(string name, SKD settings, ADD data, NFB handler);
        WDB IB(string name, SKD settings, ADD data);

        void JB();
        void KB();
    }
}
