/*
 * Turns its object about the vertical axis to follow TJ.EM, easing toward a target with SmoothDamp
 * over about 0.3 seconds. The target is 0 when no active TJ exists, or when GK.BB holds for EM
 * against -0.5 and 0.5. Otherwise, when GK.BB holds against -6 and 6, the target is EM times -0.5,
 * so an EM of 4 gives -2. If neither test holds, the previous target is kept.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class EDD : MonoBehaviour, TEC
    {
        private static float MinimumLen;
        private static float MaximumLen;
        private static float MaximumRotation;
        private static float Sensitivity;

        private float _currentRotation;
        private float _velocity;
        private float _smoothedRotation;

        public FJD TJ { get; set; }

        /// <summary>
        /// Sets the Y angle to 0 at once. _smoothedRotation is not reset, so the next Update eases
        /// back from its old value.
        /// </summary>
        public void UJ()
        {
            transform.rotation =
                Quaternion.Euler(transform.rotation.x, 0, transform.rotation.z);
        }

        [NF]
        public void Update()
        {
            if (ZKD.GB || !ZKD.FB)
            {
                return;
            }

            if (TJ == null || !TJ.OL)
            {
                _currentRotation = 0;
            }
            else
            {
                bool isTooSmall = GK.BB(TJ.EM, -0.5f, 0.5f);
                bool isLargeEnough = GK.BB(TJ.EM, -6f, 6f);
                
                if (isTooSmall)
                {
                    _currentRotation = 0;
                }
                else if (isLargeEnough)
                {
                    _currentRotation = TJ.EM * -0.5f;
                }
            }

            _smoothedRotation = Mathf.SmoothDamp(_smoothedRotation, _currentRotation, ref _velocity, 0.3f);
            transform.rotation = 
                Quaternion.Euler(transform.rotation.x, _smoothedRotation, transform.rotation.z);
        }
    }
}
