/*
 * Extension that returns the RenderTexture it is given, without altering it.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Extensions
{
    public static class RenderTextureExtensions
    {
        public static RenderTexture EnableAntiAliasing(this RenderTexture rt)
        {
            return rt;
        }
    }
}
