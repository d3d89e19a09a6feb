/*
 * Drives a repeating pulse on one QD's renderer. KB swaps in a new material that keeps the
 * original main texture, then tweens its "_Multiplier" float up from 1 to a scale and back down,
 * cycle after cycle. LB, also run by Dispose, stops the loop, ends any live tweens and puts the
 * original material back. KB is a coroutine, so something must run it, and it shares the running
 * flag with LB.
 */
using System;
using System.Collections;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ASB : IDisposable
    {
        private readonly QD target;

        private readonly UnityEngine.Material originalMaterial;

        private readonly int repeatCount;

        private readonly float initialDuration;

        private readonly float durationFactor;

        private readonly float initialScale;

        private readonly float scaleFactor;

        private bool running;

        private WM growTween;

        private WM shrinkTween;

        public ASB(QD target, int repeatCount, float duration = 0.3f, float durationFactor = 1.1f, float scale = 1.4f, float scaleFactor = 0.98f)
        {
            this.target = target;
            this.repeatCount = repeatCount;
            initialDuration = duration;
            this.durationFactor = durationFactor;
            initialScale = scale;
            this.scaleFactor = scaleFactor;
            // Captured once at construction, so the material the renderer holds now is what both
            // KB and LB restore.
            originalMaterial = target.LL.renderer.sharedMaterial;
        }

        public void Dispose()
        {
            LB();
        }

        public IEnumerator KB()
        {
            running = true;
            int i = 0;
            float speed = initialDuration;
            float scale = initialScale;
            UnityEngine.Material mat = new UnityEngine.Material(XQ.BP.FB) {
                mainTexture = originalMaterial.mainTexture
            };
            target.LL.renderer.material = mat;
            // Each pass grows and then shrinks, waiting the tween time plus 0.1 s for each half;
            // after that the scale shrinks and the duration stretches. With the defaults, the
            // first cycle runs 0.3 s tweens up to 1.4 and the second runs 0.33 s tweens up to
            // 1.372.
            while (running && i < repeatCount) {
                UJ.AB(growTween);
                UJ.AB(shrinkTween);
                growTween = new WM("Temp1", null, null);
                shrinkTween = new WM("Temp2", null, null);
                ZJ.ZB(growTween, 1f, scale, delegate (QD tween, float value) {
                    mat.SetFloat("_Multiplier", value);
                }, null, default(Nullable<float>), speed, null, global::iTween.EaseType.linear, null);
                yield return new UnityEngine.WaitForSeconds(speed + 0.1f);
                // LB has already restored the material and cleared the tweens, so the coroutine
                // just exits.
                if (!running) {
                    yield break;
                }
                ZJ.ZB(shrinkTween, scale, 1f, delegate (QD tween, float value) {
                    mat.SetFloat("_Multiplier", value);
                }, null, default(Nullable<float>), speed, null, global::iTween.EaseType.linear, null);
                yield return new UnityEngine.WaitForSeconds(speed + 0.1f);
                if (!running) {
                    yield break;
                }
                scale *= scaleFactor;
                speed *= durationFactor;
                i++;
            }
            UJ.AB(growTween);
            UJ.AB(shrinkTween);
            target.LL.renderer.material = originalMaterial;
        }

        public void LB()
        {
            // Acts only while a pulse is running, so a repeated call, or a call before KB starts,
            // does nothing.
            if (running) {
                running = false;
                if (target != null && target.CM) {
                    target.LL.renderer.material = originalMaterial;
                }
                if (growTween != null && growTween.CM) {
                    ZJ.XB(growTween, true);
                }
                if (shrinkTween != null && shrinkTween.CM) {
                    ZJ.XB(shrinkTween, true);
                }
                UJ.AB(growTween);
                UJ.AB(shrinkTween);
            }
        }
    }
}
