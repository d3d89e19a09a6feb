/*
 * Two write-only properties and five actions, two of which take a Vector3 position.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface AFD {
        OGD JB { set; }
        float KB { set; }

        void LB();
        void MB(Vector3 position);
        void NB();
        void OB(Vector3 position);
        void PB();
    }
}
