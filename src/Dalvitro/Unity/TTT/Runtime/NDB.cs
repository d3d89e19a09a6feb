/*
 * Runs in two steps. LE stores the callback and starts a ZAD built from a new MEB. OnRefillShown,
 * the method passed to VB, sets JPB.WB.WB to 30 and then hands the stored callback to UB.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;
    
    // ReSharper disable once InconsistentNaming
    public sealed class NDB : MDB, IDisposable, ECB
    {
        private Action onComplete;

        private ZAD refillAnimation;

        public NDB()
        {
        }

        /// <summary>
        /// A second call replaces both stored fields.
        /// </summary>
        public void LE(float duration, Action completed)
        {
            onComplete = completed;
            LHB.EB("Boost Refill"); 
            LHB.IHB.UGB.BB();

            refillAnimation = ZAD.NB(new MEB(), duration);
            AK.AB(refillAnimation.VB(OnRefillShown));
        }

        public void Dispose()
        {
            UJ.AB(refillAnimation);
        }

        private void OnRefillShown()
        {
            LHB.BB(); 
            JPB.WB.WB = 30f;

            AK.AB(refillAnimation.UB(onComplete));
        }
    }
}
