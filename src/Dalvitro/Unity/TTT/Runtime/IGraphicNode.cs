using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// An overlay quad whose mesh UVs and vertices can be read.
    /// </summary>
    public interface IGraphicNode : IOverlayNode
    {
        Vector2[] GetOriginalUvs();

        Vector3[] GetOriginalVerts();
    }
}
