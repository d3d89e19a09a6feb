/*
 * Read-only state of one Vector3, ten floats, an IYB and a bool, plus six actions, one taking a
 * position and one a PKD target.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface AZC {
        Vector3 OB { get; }
        float PB { get; }
        float QB { get; }
        float RB { get; }
        float SB { get; }
        float TB { get; }
        float UB { get; }
        float VB { get; }
        float WB { get; }
        IYB XB { get; }
        float YB { get; }
        float ZB { get; }
        bool AC { get; }

        void BC();
        void CC();
        void DC(Vector3 position);
        void EC(PKD target);
        void FC();
        void GC();
    }
}
