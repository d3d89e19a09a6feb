/*
 * Six read-write properties, four floats, a bool and a Vector2, plus a parameterless RB.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface CTB {
        float LB { get; set; }
        bool MB { get; set; }
        float NB { get; set; }
        float OB { get; set; }
        Vector2 PB { get; set; }
        float QB { get; set; }

        void RB();
    }
}
