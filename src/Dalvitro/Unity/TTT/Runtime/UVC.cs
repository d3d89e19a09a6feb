/*
 * Throw controller that offsets the ball's translation by a bounce vector on initialization and on
 * every networked event, then applies a force through ApplyHeuristics. The bounce is scaled by
 * spinFactor, with x and z also signed by direction; an optional translation drifts the bounce
 * after each networked event. Two further optional vectors add sign-dependent offsets when a hit
 * fails or misses; when they are absent, those handlers do nothing.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class UVC : TVC
    {
        readonly float spinFactor;
        readonly Vector3? translation;
        readonly Vector3? translationOffsetTotal;
        readonly Vector3? translationOffsetPerPoint;
        readonly float throwDecayPerPoint;
        float xBounce, yBounce, zBounce, throwMixin;
        public UVC(float t, float spinFactor, int direction, float moveForce, Vector3 offset, Vector3? translation = null, Vector3? translationOffsetTotal = null, Vector3? translationOffsetPerPoint = null)
            : base(t, direction) {
            this.translationOffsetPerPoint = translationOffsetPerPoint;
            this.translationOffsetTotal = translationOffsetTotal;
            this.translation = translation;
            this.throwDecayPerPoint = moveForce;
            this.spinFactor = spinFactor;
            this.xBounce = offset.x * direction * spinFactor;
            this.yBounce = offset.y * spinFactor;
            this.zBounce = offset.z * direction * spinFactor;
        }

        protected override void OnFailedHit(Vector3 failOffset) {
            if (!translationOffsetTotal.HasValue) {
                return;
            }
            var fail = failOffset;
            var offset = translationOffsetTotal.Value;
            AddTranslation(fail.x.SafeSign() * offset.x * t * spinFactor, offset.y * spinFactor, fail.z.SafeSign() * offset.z * t * spinFactor);
        }

        protected override void OnMissHit(Vector3 missOffset) {
            if (!translationOffsetPerPoint.HasValue) {
                return;
            }
            var miss = missOffset;
            var offset = translationOffsetPerPoint.Value;
            AddTranslation(miss.x.SafeSign() * offset.x * t * spinFactor, offset.y * spinFactor, miss.z.SafeSign() * offset.z * t * spinFactor);
        }

        protected override void OnNetworked(int type, Vector3 position) {
            base.OnNetworked(type, position);
            AddTranslation(xBounce, yBounce, zBounce);
            // The drift is applied after this event's bounce, so it first shows on the next event:
            // x grows while y and z shrink by the scaled components.
            if (translation.HasValue) {
                var total = translation.Value;
                xBounce += total.x * t * spinFactor;
                yBounce -= total.y * spinFactor;
                zBounce -= total.z * t * spinFactor;
            }

            ApplyHeuristics();
            ApplyTranslation();
        }

        protected override void OnInitialized() {
            base.OnInitialized();
            AddTranslation(xBounce, yBounce, zBounce);
            ApplyTranslation();
        }

        void ApplyHeuristics() {
            var constY = 4.496f * -t;
            var zTranslation = GetTranslation().z;
            var dif = (10f - (constY - zTranslation) * -t) / 10f;
            var f = Mathf.Min(dif, 0.5f);
            // throwMixin starts at 0 and only rises, so a negative f is ignored; with t 0.1 and z
            // 0, constY is -0.4496, dif ≈ 0.9955, and f is capped to 0.5.
            if (f > throwMixin) {
                throwMixin = f;
            }

            var force = throwDecayPerPoint * throwMixin;
            AddForce(force, constY, 2.498f);
        }
    }
}
