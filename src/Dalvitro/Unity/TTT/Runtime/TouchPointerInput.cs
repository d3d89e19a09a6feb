/*
 * Maps Unity touch input to the pointer queries. The first touch drives Vector, Detected,
 * Sustained and Released, and the second touch drives the two Secondary properties. Every property
 * reads Input on each access, so a value holds only for the current frame. When there are too few
 * touches, the properties return false or zero.
 */
#region

using JetBrains.Annotations;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

#endregion

namespace Dalvitro.Unity.TTT.Runtime
{
    [PublicAPI]
    public sealed class TouchPointerInput : IPointerInput
    {
        /// <summary>
        /// The Vector2 touch position becomes a Vector3 with z set to 0. With no touch the result
        /// is also zero, the same as a touch at the screen's origin.
        /// </summary>
        public Vector3 Vector => Input.touchCount == 0 ? Vector3.zero : (Vector3) Input.touches[0].position;

        public bool Detected
        {
            get
            {
                if (Input.touchCount < 1)
                {
                    return false;
                }

                // Only the frame on which the touch begins counts, so this is true for one frame
                // per touch.
                return Input.GetTouch(0).phase == TouchPhase.Began;
            }
        }

        public bool Sustained
        {
            get
            {
                if (Input.touchCount < 1)
                {
                    return false;
                }

                var touch = Input.GetTouch(0);
                // Held means a touch that started on an earlier frame and has not ended; Began is
                // left to Detected.
                return touch.phase == TouchPhase.Stationary || touch.phase == TouchPhase.Moved;
            }
        }

        public bool Released
        {
            get
            {
                if (Input.touchCount < 1)
                {
                    return false;
                }

                // Only Ended counts, so a touch in the Canceled phase is reported by none of these
                // properties.
                return Input.GetTouch(0).phase == TouchPhase.Ended;
            }
        }

        public bool SecondaryDetected
        {
            get
            {
                // A second touch is needed, and index 1 is the second entry in Unity's touch list.
                if (Input.touchCount < 2)
                {
                    return false;
                }

                return Input.GetTouch(1).phase == TouchPhase.Began;
            }
        }

        public bool SecondarySustained
        {
            get
            {
                if (Input.touchCount < 2)
                {
                    return false;
                }

                var touch = Input.GetTouch(1);
                return touch.phase == TouchPhase.Stationary || touch.phase == TouchPhase.Moved;
            }
        }
    }
}
