/*
 * Tilts the collider taken from LLD.HLD.EB by writing a smoothed value into the x of its VL.
 * Update computes a target through YO only when all of these hold: TJ is set, CM and OL are true,
 * NP and MP have values, and the hit point (LP, or NP when LP is empty) has z below 0 and fails
 * GK.BB against -0.5 and 0.5. Every other case sets the target to 0 through XO. The written value
 * eases toward the target with SmoothDamp over about 0.3 seconds.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class LDD : MonoBehaviour, TEC
    {
        private static float MaximumRotation;
                
        private VL _collider;
        private float _smoothedRotation;
        private float _desiredRotation;
        private float _velocity;

        public FJD TJ { get; set; }

        /// <summary>
        /// Only this method assigns _collider, so it must run before an Update passes the ZKD
        /// check. It zeroes the collider's x at once, but _smoothedRotation is not reset, so the
        /// next Update may write its old value back before easing to 0.
        /// </summary>
        public void UJ()
        {
            XO();
            _collider = LLD.HLD.EB;
            _collider.VL = new Vector3(0, _collider.VL.y, _collider.GM);
        }


        [NF]
        public void Update()
        {
            if (ZKD.GB || !ZKD.FB)
            {
                return;
            }

            if (TJ == null || !TJ.CM || !TJ.OL)
            {
                XO();
            }
            else
            {
                Vector3? nullableTopLocalPosition = TJ.NP;
                if (!nullableTopLocalPosition.HasValue)
                {
                    XO();
                }
                else
                {
                    Vector3? nullableBottomLocalPosition = TJ.MP;
                    if (!nullableBottomLocalPosition.HasValue)
                    {
                        XO();
                    }
                    else
                    {
                        Vector3? nullableHitPoint = TJ.LP;
                        Vector3 hitPoint = nullableHitPoint.HasValue ? 
                            nullableHitPoint.GetValueOrDefault () : TJ.NP.Value;
                        if (hitPoint.z >= 0.0f)
                        {
                            XO();
                        }
                        else if (GK.BB(hitPoint.x, -0.5f, 0.5f))
                        {
                            XO();
                        }
                        else
                        {
                            YO(hitPoint);
                        }

                    }
                }
            }

            _smoothedRotation = Mathf.SmoothDamp(_smoothedRotation, _desiredRotation, ref _velocity, 0.3f);
            _collider.VL = new Vector3(_smoothedRotation, _collider.VL.y,
                _collider.GM);
        }
        
        private void YO(Vector3 hitPoint)
        {
            // The (0, 0, 1.5) fallback applies only if MP has become empty since Update checked
            // it.
            Vector3 local = TJ.MP ?? new Vector3(0f, 0f, 1.5f);
            Vector3 direction = LK.IB(local - hitPoint, 0f);

            // theta is the negated arctangent of direction.x over direction.z; for example,
            // direction.x and direction.z both equal to 1 give -π/4.
            float theta = Mathf.Atan(direction.x / direction.z) * -1;
            // The sideways reach is sin(theta) times local.z plus 9.37. It is added to local.x and
            // passed through GK.EB with bounds -5.5 and 5.5.
            float z = local.z + 9.37f;
            _desiredRotation = GK.EB(local.x + Mathf.Sin(theta) * z, -5.5f, 5.5f);

            // Multiplies the target by b to the power 1.5, where b is GK.AB of the target over 5;
            // b of 0.25 gives a factor of 0.125, and b of 1 leaves the target unchanged.
            float b = GK.AB(_desiredRotation) / 5f;
            _desiredRotation *= Mathf.Pow(b, 1.5f);
        }

        private void XO()
        {
            _desiredRotation = 0.0f;
        }
    }
}
