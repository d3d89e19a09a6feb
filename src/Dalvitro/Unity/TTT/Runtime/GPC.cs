/*
 * Runs the page transition tied to the coordinator's BC button. QB puts the shared camera straight
 * into this page's pose, while the OB and PB overrides start timed coroutines that tween the
 * camera and the buttons in and then back out. SaveButtonStates stores button positions and a
 * rotation in fields that Step3Coroutine later tweens back to. So a capture must happen, in QB or
 * Step2Coroutine, before Step3Coroutine runs.
 */
using System;
using System.Collections;
using Dalvitro.Unity.TTT.Runtime.SceneCoordinator.UI;
using UnityEngine;
using XQ.AO;
using XQ.TN.SN;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// 모드 페이지 컨트롤러
    /// </summary>
    public sealed class GPC : DPC
    {
        private readonly USC coordinator;

        /// <summary>
        /// Target camera pose for this page: QB applies it at once, and Step2Coroutine reaches it
        /// by tween.
        /// </summary>
        private readonly Vector3 cameraPosition;
        private readonly Vector3 cameraRotation;

        /// <summary>
        /// Filled by SaveButtonStates and read only by Step3Coroutine, as the targets it restores
        /// to.
        /// </summary>
        private float backButtonX;
        private Vector3 internationalButtonRotation;
        private float internationalButtonY;
        private float nationalButtonX;

        public GPC(USC owner, bool isDeveloper) : base(owner.BC, "international", WN.TC, QN.BB, isDeveloper)
        {
            this.coordinator = owner;

            this.cameraPosition = new Vector3(1.543f, 2.121f, -13.366f);
            this.cameraRotation = new Vector3(1.472f, 354.084f, 359.911f);
        }

        protected override IEnumerator OB(BSC ui, Action step) { return Step2Coroutine(ui, step); }
        
        protected override IEnumerator PB(BSC ui, Action step) { return Step3Coroutine(ui, step); }

        protected override void QB()
        {
            LLD.HLD.HB.XL  = LK.KB(cameraRotation);
            LLD.HLD.HB.VL  = cameraPosition;
            
            // Runs before the two assignments below; if they were swapped, -3.0 would be saved and
            // Step3Coroutine would return both buttons to -3.0 instead of their earlier positions.
            SaveButtonStates();
            coordinator.AC.LB.EM = -3.0f;
            coordinator.CC.LB.EM = -3.0f;

            coordinator.KC(0.0f);
            coordinator.LC(0.0f);
        }

        private void SaveButtonStates()
        {
            backButtonX = coordinator.AC.LB.EM;
            nationalButtonX = coordinator.CC.LB.EM;
            internationalButtonRotation = coordinator.BC.LB.XL.eulerAngles;
            internationalButtonY = coordinator.BC.LB.AM;
        }

        private IEnumerator Step2Coroutine(BSC ui, Action step)
        {
            coordinator.KC(0.2f);
            coordinator.LC(0.1f);
            
            // Captured before any tween starts, so the saved values are the ones before the
            // animation, not the -3.0 and -0.138 targets.
            SaveButtonStates();
            
            // 뒤 버튼 사라짐, 인원수 버튼 원위치 이동
            ZJ.JB(coordinator.AC.LB, null, iTween.EaseType.easeInQuad, null, null, null, 0.5f, -3.0f, null, null, null, iTween.LoopType.none, null, null);
			ZJ.JB(coordinator.CC.LB, null, iTween.EaseType.easeInQuad, null, null, null, 0.5f, -3.0f, null, null, null, iTween.LoopType.none, null, null);
			
			// 해외플레이 버튼 이동 
			ZJ.SB(coordinator.BC.LB, null, iTween.EaseType.easeInOutQuad, null, iTween.LoopType.none, 0.8f, null, -1.312f, 97.479f, 0.72f, null);
            ZJ.JB(coordinator.BC.LB, null, iTween.EaseType.easeInOutQuad, true, null, null, 1.3f, null, -0.138f, null, null, iTween.LoopType.none, null, null);
            
            yield return new WaitForSeconds(0.2f);

            ui.QB();
            var size = cameraRotation;
            
            ZJ.SB(LLD.HLD.HB, null, iTween.EaseType.easeInOutQuad, null, iTween.LoopType.none, 2.0f, null, size.x, size.y, size.z, null);
			// The camera follows a two-point path, first through an intermediate point and ending
			// at cameraPosition, over the same 2.0 s as the rotation tween.
			ZJ.JB(LLD.HLD.HB, null, iTween.EaseType.easeInOutQuad, null, new Vector3[] { new Vector3(1.65f, 2.7f, -13.908f), cameraPosition }, null, 2.0f, null, null, null, null, iTween.LoopType.none, null, null);
			
            // step is called as soon as the camera tweens have started, about 0.2 s after this
            // coroutine began, not when the 2.0 s tweens finish.
            step();            
        }

        private IEnumerator Step3Coroutine(BSC ui, Action step)
        {
            // 카메라 이동 
            ZJ.JB(LLD.HLD.HB, null, iTween.EaseType.easeInOutQuad, null, null, new Vector3(1.539f, 2.121f, -14.98f), 2.0f, null, null, null, null, iTween.LoopType.none, null, null);

            // step is called as soon as the camera tween begins; the rest of this coroutine goes
            // on for 1.8 s more (1.2 + 0.3 + 0.3).
            step();
            
            yield return new WaitForSeconds(1.2f);

            ui.OB(0f);

            yield return new WaitForSeconds(0.3f);

            // 원상 복귀 
            coordinator.IC();

            // These restore targets come from the most recent SaveButtonStates call.
            var size = internationalButtonRotation;
            ZJ.JB(coordinator.AC.LB, null, iTween.EaseType.easeOutQuad, null, null, null, 0.5f, backButtonX, null, null, null, iTween.LoopType.none, null, null);
            ZJ.JB(coordinator.CC.LB, null, iTween.EaseType.easeOutQuad, null, null, null, 0.5f, nationalButtonX, null, null, null, iTween.LoopType.none, null, null);
			ZJ.SB(coordinator.BC.LB, null, iTween.EaseType.easeInOutQuad, null, iTween.LoopType.none, 0.2f, null, size.x, size.y, size.z, null);    
            ZJ.JB(coordinator.BC.LB, null, iTween.EaseType.easeInOutQuad, true, null, null, 0.2f, null, internationalButtonY, null, null, iTween.LoopType.none, null, null);
			
			yield return new WaitForSeconds(0.3f);
			// Called 0.3 s after the restore tweens start, so the 0.2 s rotation and height tweens
			// have finished, but the 0.5 s X tweens are still running.
			coordinator.HC(0.2f);
			coordinator.JC(0.1f);
        }
    }
}
