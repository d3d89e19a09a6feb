using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// An overlay quad whose mesh UVs and vertices can be read.
    /// </summary>
    public interface SH : TD
    {
        Vector2[] WM();

        Vector3[] YM();
    }
}
