/*
 * Raises TransformChanged on any update where world position, rotation or local scale differs from
 * the last reported snapshot, passing the game object with the old and new snapshots. The baseline
 * is taken in HandleStart and replaced only after a change is reported.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class TransformWatcher : ForwardingBehaviour
    {
        private TransformSnapshot previousTRS;

        #region Members

        private TransformChangedHandler onTransformChanged;

        #endregion

        public TransformWatcher()
        {
            // An empty delegate lets the event be raised without a null check.
            onTransformChanged = delegate { };
        }

        public event TransformChangedHandler TransformChanged
        {
            add { onTransformChanged += value; }
            remove { onTransformChanged -= value; }
        }

        #region IUpdateable

        protected override void HandleStart()
        {
            previousTRS = new TransformSnapshot(transform.position, transform.rotation, transform.localScale);
        }

        protected override void HandleUpdate()
        {
            var t = new TransformSnapshot(transform.position, transform.rotation, transform.localScale);
            // Whether a change counts is decided by TransformSnapshot.SameAs; unchanged frames
            // leave the baseline alone.
            if (t.SameAs(previousTRS)) return;

            onTransformChanged(gameObject, previousTRS, t);
            previousTRS = t;
        }

        #endregion
    }
}
