using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface QT {
        void IJ();
        void JJ();
        void KJ(Action callback, TC context);
        void LJ(Action callback, TC context);
        void MJ(Action callback, TC context);
        void NJ(Action callback, TC context);
        void OJ(Action callback, TC context);
        void PJ(Action callback, TC context);
    }
}
