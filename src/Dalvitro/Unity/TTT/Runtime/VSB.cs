/*
 * Tutorial view that switches the camera mode and shows an HW lesson list. The constructor builds
 * the list through the given factory and calls VI(null). PC swaps in the tutorial camera and a
 * fresh DTB mode after saving the previous mode. OC puts that saved mode back and clears BC.
 * ShowLessons moves the camera, player and partner to YED positions before showing the list.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class VSB : USB
    {
        readonly VRC tutorialCamera;

        CTB previousCameraMode;

        readonly HW lessons;

        public VSB(VRC cameraView, Func<HW> createLessons)
        {
            tutorialCamera = cameraView;

            lessons = createLessons();

            lessons.VI(null);
        }

        public void NC()
        {
            MC.EB(ShowLessons).FB(null);
        }

        /// <summary>
        /// Expects PC to have run first, because it writes to BC and restores the mode that PC
        /// saved.
        /// </summary>
        public void OC()
        {
            BC.FC = previousCameraMode;

            BC = null;
        }

        public override void Dispose()
        {
            UJ.AB(lessons);

            base.Dispose();
        }

        /// <summary>
        /// The previous mode is read after BC is set to the tutorial camera, so the saved value is
        /// that camera's own mode.
        /// </summary>
        public void PC()
        {
            BC = tutorialCamera;

            previousCameraMode = BC.FC;

            BC.FC = new DTB();

            BC.JD(0.3f);
        }

        /// <summary>
        /// Passes lessons.UI and BD.YC.IB to MC with 1.4f, after lessons.XI and the ZJ.JB calls
        /// that take 1.5f.
        /// </summary>
        void ShowLessons()
        {
            BC.MD(1.6f, 0, 0);

            ES.MB.TB().WB(0);

            GG.BB(YB, YED.YC, 1.2f, 0, iTween.EaseType.easeInOutQuad, "Zoom", null);

            ZJ.JB(YB, null, iTween.EaseType.easeInOutQuad, null, null, YED.DB, 1.5f, null, null, null, null, iTween.LoopType.none, null, null);

            ZJ.JB(CC, null, iTween.EaseType.easeInOutQuad, null, null, YED.EB, 1.5f, null, null, null, null, iTween.LoopType.none, null, null);

            lessons.XI();

            MC.CB(1.4f).GB(lessons.UI).GB(BD.YC.IB).FB(null);
        }
    }
}
