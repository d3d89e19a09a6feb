/*
 * Wraps a new GameObject named "CameraFollowGrp" under a parent. It keeps one follow target and at
 * most one camera behaviour component. KX swaps the behaviour type and hands over the stored
 * target, and the EX setter forwards later targets to it. FX tweens back to the zero position. HX
 * starts a sway tagged "Swaying", which IX stops. GX and JX chain these steps after a delay.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Squares;
    using System;
    using UnityEngine;

    public sealed class SOD : QD
    {
        /// <summary>
        /// The target is kept here so that a behaviour added later by KX still receives it.
        /// </summary>
        private EMD target;
        private FT cameraBehaviour;

        public SOD(OD parent) : base()
        {
            base.TL = new GameObject();
            base.AM = "CameraFollowGrp";
            base.BM = parent;
        }

        /// <summary>
        /// Example with a UM.KB factor of 1: center 10 and amount 4 give a range of 4 and a
        /// half-range of 2, so first is 12 and second is 8. For center -10 the sign flips the
        /// half-range, so first is -12 and second is -8. A null amount puts both bounds on the
        /// center.
        /// </summary>
        private static void GetSwayBounds(float center, float? amount, out float first, out float second)
        {
            if (amount == null)
            {
                first = second = center;
            }
            else
            {
                float range = amount.Value * UM.KB<float>(1f, 0.67f);
                float halfRange = (range * ((float) ((center < 0f) ? -1 : 1))) / 2f;
                first = center + halfRange;
                second = center - halfRange;
            }
        }

        public EMD EX
        {
            set
            {
                this.target = value;
                if (this.cameraBehaviour != null)
                {
                    this.cameraBehaviour.JJ = value;
                }
            }
        }

        public void FX(float delay = 0, float time = 0.3f, Action onComplete = null)
        {
            // A null callback becomes a no-op, so the tween always receives an action.
            Action action = onComplete ?? (() => { });
            NJ.JB(this, delay, iTween.EaseType.easeInOutQuad, false, null, new Vector3?(Vector3.zero), time, null, null, null, null, iTween.LoopType.none, action, null);
        }

        public void GX(float? swayX = null, float? swayZ = null, float delay = 0)
        {
            if (swayX == null && swayZ == null)
            {
                return;
            }
            // Waits for the delay, returns to the zero position, and then starts the sway.
            KC.CB(delay).GB(new Action<Action>(this.ReturnToOrigin)).GB(() => this.HX(swayX, swayZ))
                .FB(null);
        }

        public void HX(float? swayX = null, float? swayZ = null)
        {
            if (swayX == null && swayZ == null)
            {
                return;
            }
            // Any running sway is stopped first, so the new tweens do not stack on the old ones.
            this.IX();
            float startX;
            float endX;
            float startZ;
            float endZ;
            GetSwayBounds(base.LM, swayX, out startX, out endX);
            GetSwayBounds(base.NM, swayZ, out startZ, out endZ);
            // The group moves to the start bounds over 2 seconds, keeping its height MM. It then
            // ping-pongs to the end bounds over 4 seconds. Both tweens carry the "Swaying" tag
            // that IX uses.
            NJ.JB(this, null, iTween.EaseType.easeInOutQuad, false, null, new Vector3?(new Vector3(startX, base.MM, startZ)), 2f, null, null, null, "Swaying", iTween.LoopType.none, () =>
            {
                NJ.JB(this, null, iTween.EaseType.easeInOutQuad, false, null, new Vector3?(new Vector3(endX, this.MM, endZ)), 4f, null, null, null, "Swaying", iTween.LoopType.pingPong, null, null);
            }, null);
        }

        public void IX()
        {
            NJ.YB(this, "Swaying");
        }

        public void JX(float delay = 0, float time = 0.3f, Action onComplete = null)
        {
            // If the UJ.OB check of the delay against zero fails, BJ.AB reschedules this same call
            // with a delay of 0.
            if (UJ.OB(delay, 0f, 5))
            {
                NJ.YB(this, "Swaying");
                this.FX(0f, time, onComplete);
            }
            else
            {
                BJ.AB(delay).BB(() => this.JX(0f, time, onComplete));
            }
        }

        public void KX(KXB cameraType)
        {
            // The default enum value is treated as KXB.BB.
            if (cameraType == default(KXB))
            {
                cameraType = KXB.BB;
            }
            this.RemoveCameraBehaviour();
            if (cameraType == KXB.BB)
            {
                this.cameraBehaviour = base.TL.AddComponent<MGD>();
            }
            else if (cameraType == KXB.CB)
            {
                this.cameraBehaviour = base.TL.AddComponent<EMC>();
            }
            else if (cameraType == KXB.DB)
            {
                this.cameraBehaviour = base.TL.AddComponent<SquaresCameraBallTracker>();
            }
            else if (cameraType == KXB.EB)
            {
                this.cameraBehaviour = base.TL.AddComponent<GT>();
            }
            else
            {
                this.cameraBehaviour = base.TL.AddComponent<FGD>();
            }
            // KJ runs on the new component, and then it receives the target stored earlier by EX.
            this.cameraBehaviour.KJ();
            this.cameraBehaviour.JJ = this.target;
        }

        private void RemoveCameraBehaviour()
        {
            if (this.cameraBehaviour != null)
            {
                // KJ runs on the old component before it is destroyed. KX then overwrites the
                // field with the new component.
                this.cameraBehaviour.KJ();
                UnityEngine.Object.Destroy((UnityEngine.Object)this.cameraBehaviour);
            }
        }

        private void ReturnToOrigin(Action onComplete)
        {
            this.FX(0f, 0.3f, onComplete);
        }
    }
}
