using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Raises an event once per update when position, rotation or local scale differ from the last
    /// seen values.
    /// </summary>
    public sealed class BJ : OB
    {
        private BL previousTRS;

        #region Members

        private TK onTransformChanged;

        #endregion

        public BJ()
        {
            onTransformChanged = delegate { };
        }

        public event TK TM
        {
            add { onTransformChanged += value; }
            remove { onTransformChanged -= value; }
        }

        #region IUpdateable

        protected override void MI()
        {
            // Seeds the baseline so the first update compares against the starting pose, not a
            // default value.
            previousTRS = new BL(transform.position, transform.rotation, transform.localScale);
        }

        protected override void QI()
        {
            var t = new BL(transform.position, transform.rotation, transform.localScale);
            if (t.GB(previousTRS)) return;

            // Handlers receive the old and new values; the baseline moves only after they run.
            onTransformChanged(gameObject, previousTRS, t);
            previousTRS = t;
        }

        #endregion
    }
}
