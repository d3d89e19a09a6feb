/*
 * Extension forms of Unity's Destroy and DestroyImmediate for any engine object, and a texture's
 * width and height read into a Size.
 */
using UnityEngine;

namespace Dalvitro.Unity.Extensions
{
    public static class UnityObjectExtensions
    {
        public static void Destroy(this Object obj)
        {
            Object.Destroy(obj);
        }

        public static void DestroyImmediate(this Object obj)
        {
            Object.DestroyImmediate(obj);
        }

        public static Size GetSize(this Texture texture)
        {
            return new Size(texture.width, texture.height);
        }
    }
}
