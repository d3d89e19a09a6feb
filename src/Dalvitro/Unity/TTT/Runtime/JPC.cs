/*
 * Runs the same two-coroutine transition as GPC, built on the coordinator's CC button. QB puts the
 * camera in place directly. Step2Coroutine tweens the AC button to X -3.0 and turns ui.LB to z
 * 336.89, then sweeps the camera in. Step3Coroutine moves the camera away, then restores the back
 * button's X and the z rotation that SaveButtonStates saved earlier.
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
    public sealed class JPC : DPC
    {
        private readonly USC coordinator;
        private float backButtonX;
        /// <summary>
        /// Only the z euler angle is kept; it is read from coordinator.CC.LB, and Step3Coroutine
        /// applies it to ui.LB.
        /// </summary>
        private float buttonRotationZ;
        private readonly Vector3 cameraPosition;
        private readonly Vector3 cameraRotation;

        public JPC(USC owner, bool isDeveloper) : base(owner.CC, "national", WN.XC, QN.CB, isDeveloper)
        {
            coordinator = owner;
            cameraPosition = new Vector3(1.625f, 2.121f, -12.866f);
            cameraRotation = new Vector3(1.472f, 354.084f, 359.911f);
        }

        protected override IEnumerator OB(BSC ui, Action step) { return Step2Coroutine(ui, step); }
        
        protected override IEnumerator PB(BSC ui, Action step) { return Step3Coroutine(ui, step); }

        protected override void QB()
        {
            LLD.HLD.HB.XL = LK.KB(cameraRotation);
            LLD.HLD.HB.VL = cameraPosition;
            // Must come before the next line, or backButtonX would hold -3.0 and Step3Coroutine
            // would leave the button at -3.0.
            SaveButtonStates();
            coordinator.AC.LB.EM = -3.0f;
            coordinator.KC(0);
            coordinator.LC(0);
        }

        private void SaveButtonStates()
        {
            backButtonX = coordinator.AC.LB.EM;
            buttonRotationZ = coordinator.CC.LB.XL.eulerAngles.z;
        }

        private IEnumerator Step2Coroutine(BSC ui, Action step)
        {
            coordinator.KC(0.2f);
            // Captured before the tweens below start, so the restore targets are the values before
            // the animation.
            SaveButtonStates();
            
            // 뒤 버튼 사라짐, 해외플레이 버튼 원위치 이동
            ZJ.JB(coordinator.AC.LB, null, iTween.EaseType.easeInQuad, null, null, null, 0.5f, -3.0f, null, null, null, iTween.LoopType.none, null, null);
            ZJ.SB(ui.LB, null, iTween.EaseType.easeInQuad, null, iTween.LoopType.none, 0.5f, null, null, null, 336.89f, null);

            yield return new WaitForSeconds(0.2f);

            ui.QB();
            coordinator.LC(1.2f);
            var size = cameraRotation; 
            
            ZJ.SB(LLD.HLD.HB, null, iTween.EaseType.easeInOutQuad, null, iTween.LoopType.none, 2.0f, null, size.x, size.y, size.z, null);
			// Same two-point camera path as GPC, ending at this page's cameraPosition, which
			// differs from GPC's only in x (1.625) and z (-12.866).
			ZJ.JB(LLD.HLD.HB, null, iTween.EaseType.easeInOutQuad, null, new Vector3[] { new Vector3(1.65f, 2.7f, -13.908f), cameraPosition }, null, 2.0f, null, null, null, null, iTween.LoopType.none, null, null);
			
            // Called about 0.2 s in, right after the 2.0 s camera tweens start, not when they end.
            step();            
        }

        private IEnumerator Step3Coroutine(BSC ui, Action step)
        {
            // 카메라 이동 
            ZJ.JB(LLD.HLD.HB, null, iTween.EaseType.easeInOutQuad, null, null, new Vector3(1.539f, 2.121f, -14.98f), 2.0f, null, null, null, null, iTween.LoopType.none, null, null);

            step();

            yield return new WaitForSeconds(1.2f);

            ui.OB(0f);
            // This runs 1.2 s after the coroutine starts; the restore tweens and HC below follow
            // 0.3 s later, at 1.5 s.
            coordinator.JC(0.5f);

            yield return new WaitForSeconds(0.3f);

            ZJ.JB(coordinator.AC.LB, null, iTween.EaseType.easeOutQuad, null, null, null, 0.5f, backButtonX, null, null, null, iTween.LoopType.none, null, null);
            ZJ.SB(ui.LB, null, iTween.EaseType.easeInQuad, null, iTween.LoopType.none, 0.5f, null, null, null, buttonRotationZ, null);
            
			coordinator.HC(0.5f);
        }
    }
}
