/*
 * Interface with two write-only properties, RFD JB and float KB, and five methods.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface DED
    {
        RFD JB { set; }

        float KB { set; }

        void LB();

        void MB(Vector3 p0);

        void NB();

        void OB(Vector3 p0);

        void PB();
    }
}
