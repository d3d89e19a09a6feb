/*
 * Global match flags: Pause and Resume only change MatchPaused when it is not already in the
 * requested state, and Reset restores an unpaused match with the camera free to follow.
 */
using Dalvitro.Unity.Extensions;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match
{
    public static class MatchContext
    {
        public static bool CameraFreeToFollow { get; set; }
        public static bool MatchPaused { get; private set; }

        public static void Pause()
        {
            if (MatchPaused) return;

            MatchPaused = true;
        }

        public static void Reset()
        {
            CameraFreeToFollow = true;
            MatchPaused = false;
        }

        public static void Resume()
        {
            if (!MatchPaused) return;
            MatchPaused = false;
        }
    }
}
