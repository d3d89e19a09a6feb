/*
 * Extension AB returns the given RenderTexture unchanged, null included.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class MT
    {
        public static RenderTexture AB(this RenderTexture texture)
        {
            return texture;
        }
    }
}
