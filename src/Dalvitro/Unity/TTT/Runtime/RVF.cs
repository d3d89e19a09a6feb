    /*
     * Decides, by a flag fixed at construction, whether continuing first has the view in RD close
     * itself or runs the continue action at once.
     */
    using System;
    
    using UnityEngine;
    
    namespace Dalvitro.Unity.TTT.Runtime
    {
        public sealed class RVF : VGC<OVF>
        {
            private readonly Action onContinue;
    
            private readonly bool closePopup;
    
            public RVF(bool closePopup, Action onContinue)
                : base(false)
            {
                this.closePopup = closePopup;
                this.onContinue = onContinue;
            }
    
            public void CG()
            {
                if (this.closePopup)
                {
                    // onContinue becomes RQ's close callback, so it runs after the panel tween.
                    base.RD.RQ(this.onContinue);
                    return;
                }
    
                this.onContinue();
            }
        }
    }
