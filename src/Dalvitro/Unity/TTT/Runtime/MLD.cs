/*
 * Keeps one full-screen overlay sprite and one loading label in static fields, shared by all
 * callers. FB makes the overlay opaque, reusing it or creating a blank one. KB fades it in from 0.
 * IB and JB fade it out and destroy it, and JB also fades away the label. LB creates the label on
 * first use and fades it in, while GB destroys overlay and label together.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    using System;
    using UnityEngine;

    public static class MLD {
        private static YL screenshot;

        private static WMD loadingIndicator;

        public static void FB()
        {
            #region If aready diposed, dispose and create new one
            // A sprite whose RL is false is disposed and dropped, so an overlay destroyed by an
            // earlier fade-out is rebuilt rather than reused.
            if (SD.OQ(screenshot, null) && !screenshot.RL) {
                screenshot.Dispose();
                screenshot = null;
            }
            #endregion
            if (SD.OQ(screenshot, null)) {
                ZJ.VB(screenshot, 1f, false);
            } else {
                CreateBlank(1f);
            }
        }

        public static void GB()
        {
            #region If not exists or aready disposed, ignore
            // Also skips when the material is null, since the texture and material are released
            // next.
            if (SD.NQ(screenshot, null) || !screenshot.RL || screenshot.SQ == null) {
                return;
            }
            #endregion
            GD.BB(screenshot.SQ.mainTexture);
            GD.BB(screenshot.SQ);
            UJ.AB(screenshot);
            screenshot = null;
            UJ.AB(loadingIndicator);
        }

        private static void CreateBlank(System.Single alpha)
        {
            var bg = new Material(XQ.EP.BB);
            bg.mainTexture = SG.BB;
            // Uses the blank texture, sized QLF.OB by QLF.NB, at a depth 3 below AM.ZL.AB.QM. The
            // alpha argument makes it start opaque (1) or transparent (0).
            screenshot = YL.RQ(bg, new YK(QLF.OB, QLF.NB), BM.FB, "_Blank", QG.LB(Vector3.zero), null, new YK(1f, 1f), false, AM.ZL.AB.QM - 3f, null, alpha, YM.AB, 1f);
        }

        public static void IB()
        {
            if (SD.OQ(screenshot, null) && screenshot.RL) {
                ZJ.XB(screenshot, true);
                // Fades to 0 over 0.6 seconds. The callback reads the static field when it runs,
                // so it destroys whatever overlay is stored at that moment.
                ZJ.EB(screenshot, 0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.6f, null, delegate() {
                        UJ.AB(screenshot);
                    });
            }
            UJ.AB(loadingIndicator);
        }

        public static void JB()
        {
            JB(1f);
        }

        public static void JB(System.Single durationInSeconds)
        {
            // FB guarantees an overlay at alpha 1, so this fade always has something to start
            // from.
            FB();
            ZJ.EB(screenshot, 0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, durationInSeconds, null, delegate() {
                    UJ.AB(screenshot);
                });
            // The label fades out faster, over 0.2 seconds, and its field is cleared so the next
            // LB builds a new one.
            if (SD.NQ(loadingIndicator, null)) {
                return;
            }
            ZJ.XB(loadingIndicator, true);
            ZJ.EB(loadingIndicator, 0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.2f, null, delegate() {
                    UJ.AB(loadingIndicator);
                    loadingIndicator = null;
                });
        }

        public static void KB(System.Action onComplete = null, System.Single speed = 1.2f)
        {
            // Starts the overlay at alpha 0 and tweens it to 1 over speed seconds. On completion
            // it is pinned at 1 before onComplete is handed to HG.BB.
            if (SD.OQ(screenshot, null) && screenshot.RL) {
                ZJ.VB(screenshot, 0f, false);
            } else {
                CreateBlank(0f);
            }
            ZJ.EB(screenshot, 1f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, speed, null, delegate() {
                    ZJ.VB(screenshot, 1f, false);
                    HG.BB(onComplete);
                });
        }

        public static void LB(System.Single delayInSeconds, System.Single durationInSeconds)
        {
            #region If it's need, create it
            if (SD.NQ(loadingIndicator, null)) {
                // Placed 12 units in from QLF.OB and QLF.NB, at depth 98 and alpha 0.
                // DontDestroyOnLoad keeps it alive across scene loads.
                var localPosition = new QG(QLF.OB - 12, QLF.NB - 12);
                var zDepth = 98f;
                var alpha = 0f;
                var kind = YM.FB;
                loadingIndicator = WMD.RQ("Loading", "loading...", XQ.AO.WN.QC(28), localPosition, null, zDepth, alpha, kind);
                UnityEngine.Object.DontDestroyOnLoad(loadingIndicator.AL);
            }
            #endregion
            ZJ.XB(loadingIndicator, true);
            // Fades the label to 1 after delayInSeconds, over durationInSeconds.
            ZJ.EB(loadingIndicator, 1f, delayInSeconds, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, durationInSeconds, null, null);
        }
    }
}
