/*
 * Extends WGB. NC and OC are nullable, so an implementer can report that it has no value.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface XGB : WGB
    {
        float? NC { get; }

        Vector3? OC { get; }

        QWB PC(JZC p0, Vector3 p1);

        VWB QC(int p0);

        Vector3 RC(Vector3 p0, int p1, DYC p2, JZC p3);
    }
}
