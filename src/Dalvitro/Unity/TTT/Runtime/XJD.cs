/*
 * Loads a scene after a fade. AB stores the level and an optional beforeLoad action in a
 * PendingLoad. It then starts ALB.get_IB().KB(fadeTime) and JLD.LB(0.6, 0.3), and schedules the
 * load through JLD.KB after fadeTime seconds. When it fires, beforeLoad runs first if one was
 * given, and then Unity loads the scene.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class XJD
    {
        public static void AB(CMC level, Action beforeLoad = null, float fadeTime = 1.1f)
        {
            // The level and action are captured in an object, so the scheduled Load still has them
            // when the delay expires.
            PendingLoad pending = new PendingLoad();
            pending.Level = level;
            pending.BeforeLoad = beforeLoad;
            ALB.get_IB().KB(fadeTime);
            JLD.LB(0.6f, 0.3f);
            float delay = fadeTime;
            JLD.KB(pending.Load, delay);
        }

        private static void LoadLevel(CMC level, Action beforeLoad)
        {
            // The level's integer value is used as the scene build index for Unity's
            // Application.LoadLevel.
            int levelIndex = (int)level;
            if (beforeLoad != null)
            {
                beforeLoad();
            }
            Application.LoadLevel(levelIndex);
        }

        private sealed class PendingLoad
        {
            public CMC Level;

            public Action BeforeLoad;

            public void Load()
            {
                XJD.LoadLevel(Level, BeforeLoad);
            }
        }
    }
}
