/*
 * Holds three callbacks and a screen name. CG, DG and EG each invoke one callback, UD chooses EG
 * when its flag is true and CG otherwise, and AF passes the screen name to GQB.EB.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;
    public sealed class RBF : VGC<KBF>
    {
        private readonly string screenName;
        private readonly Action primaryAction;
        private readonly Action secondaryAction;
        private readonly Action alternateAction;
        public RBF(Action primary, Action secondary, Action alternate, string name) : base(true)
        {
            this.primaryAction = primary;
            this.secondaryAction = secondary;
            this.alternateAction = alternate;
            this.screenName = name;
        }
        public void UD(bool useAlternate)
        {
            // A false flag always falls through to CG. None of the callbacks is null-checked, so
            // all three must be supplied.
            if (useAlternate)
            {
                this.EG();
                return;
            }
            this.CG();
        }
        public void CG()
        {
            this.primaryAction.Invoke();
        }
        public void DG()
        {
            this.secondaryAction.Invoke();
        }
        public void EG()
        {
            this.alternateAction.Invoke();
        }
        public void AF()
        {
            GQB.EB(this.screenName);
        }
    }
}
