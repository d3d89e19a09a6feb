/*
 * Turns press, drag and release input from the base ZI into click, drag-start, drag and release
 * events for the pressed object held in OD. JJ starts a gesture by resetting the movement flag. IJ
 * raycasts from the screen point YC.HB on each drag and records whether the hit point changed. HJ
 * ends the gesture and raises a click only when the release lands on the same object with no
 * movement seen. OD is cleared at the end of every HJ call.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class AJ : ZI
    {
        #region Members

        private SK onClick;
        private SK onRelease;
        private SK onDrag;
        private SK onDragStart;

        private bool hasMoved;
        private Vector3 previousPosition;

        #endregion

        /// <summary>
        /// Each handler starts as an empty delegate so the calls below need no null check. ZI gets
        /// a VK over an empty WJ array, and its FB is the layer mask for both raycasts.
        /// </summary>
        public AJ()
        {
            onClick = delegate { };
            onRelease = delegate { };
            onDrag = delegate { };
            onDragStart = delegate { };
            ZI = new VK(new WJ[0]);
        }

        public event SK PM
        {
            add { onClick += value; }
            remove { onClick -= value; }
        }

        public event SK QM
        {
            add { onRelease += value; }
            remove { onRelease -= value; }
        }
        public event SK RM
        {
            add { onDrag += value; }
            remove { onDrag -= value; }
        }
        public event SK SM
        {
            add { onDragStart += value; }
            remove { onDragStart -= value; }
        }

        #region IDisposable support

        /// <summary>
        /// Drops the release, drag and drag-start subscribers; onClick keeps its subscribers.
        /// </summary>
        public override void Dispose()
        {
            onRelease = null;
            onDrag = null;
            onDragStart = null;
        }

        #endregion

        #region AbstractClickInput

        protected override void HJ()
        {
            if (OD != null)
            {
                var ray = PD.ScreenPointToRay(YC.HB);
                RaycastHit hit;
                // A miss still raises release, with Vector3.zero as the point, so listeners hear
                // the gesture end.
                if (!Physics.Raycast(ray, out hit, LM, ZI.FB))
                {
                    onRelease(OD, Vector3.zero);
                    OD = null;
                    return;
                }

                var gameObject = hit.collider.gameObject;

                if (OD != null && ((PD)OD).LL == gameObject)
                {
                    onRelease(OD, hit.point);
                    // Any change of hit point during IJ set hasMoved, so a press that slid across
                    // the object ends without a click.
                    if (!hasMoved)
                        onClick(OD, hit.point);
                }
                else
                    onRelease(OD, Vector3.zero);
            }
            OD = null;
        }

        protected override void IJ()
        {
            RaycastHit hit;
            var ray = PD.ScreenPointToRay(YC.HB);
            if (!Physics.Raycast(ray, out hit, LM, ZI.FB)) return;

            var hitObject = hit.collider.gameObject;
            if (OD != null && ((PD)OD).LL == hitObject)
            {
                // Unity compares Vector3 values with a tiny tolerance, so a drift of 0.001 already
                // counts as movement.
                if (previousPosition != hit.point)
                    hasMoved = true;
                previousPosition = hit.point;
                onDrag(OD, hit.point);
            }

        }

        /// <summary>
        /// Called with the pressed object and its hit point. Seeding previousPosition with b means
        /// a first drag hit at that same point doesn't count as movement.
        /// </summary>
        protected override void JJ(QD a, Vector3 b)
        {
            hasMoved = false;
            previousPosition = b;
            onDragStart(a, b);
        }

        #endregion
    }
}
