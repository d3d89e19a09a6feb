/*
 * Scales a displacement by 0.85 in the macOS or Windows editor and returns it unchanged on every
 * other platform.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human
{
    public static class UnityEditorDisplacementAttenuator
    {
        public static Vector3 Attenuate(Vector3 d)
        {
            return Application.platform == RuntimePlatform.OSXEditor ||
                   Application.platform == RuntimePlatform.WindowsEditor
                ? d * 0.85f
                : d;
        }
    }
}
