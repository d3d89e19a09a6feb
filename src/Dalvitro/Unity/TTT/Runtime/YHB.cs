using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// How a hit sends the ball: RC gives its velocity, OC the target it aims at, NC its speed,
    /// PC its trajectory and QC its spin.
    /// </summary>
    public interface YHB
    {
        float? NC { get; }

        Vector3? OC { get; }

        NXB PC(GAD player, Vector3 aim);

        SXB QC(int player);

        Vector3 RC(Vector3 from, int player, AZC direction, GAD state);
    }
}
