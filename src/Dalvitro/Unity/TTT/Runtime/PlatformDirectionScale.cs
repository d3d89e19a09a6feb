/*
 * Shrinks a direction to 85% when running in the Unity editor on macOS or Windows, and returns it
 * unchanged on any other platform.
 */
using UnityEngine;


namespace Dalvitro.Unity.TTT.Runtime
{
    public static class PlatformDirectionScale
    {
        public static Vector3 Scale(Vector3 direction)
        {
            if( Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.WindowsEditor )
            {
                return direction * 0.85f;
            }
            return direction;
        }
    }
} // Runtime
