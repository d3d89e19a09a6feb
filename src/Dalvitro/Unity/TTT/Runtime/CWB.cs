/*
 * Disposable type with a settable ISceneNode; each of JB's two arguments is handed an Action that
 * it may invoke.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface CWB : IDisposable {
        ISceneNode IB { get; set; }

        void JB(Action<Action> first, Action<Action> second);
        void KB();
        void LB(Action callback);
        void MB();
        string NB();
        void OB(Action callback = null);
    }
}
