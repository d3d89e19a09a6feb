using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface XD : WD<XD>
    {
        CCFont TB { get; }

        Vector3 UB { get; }

        UnityEngine.Material VB { get; }

        int WB(string text);
    }
}
