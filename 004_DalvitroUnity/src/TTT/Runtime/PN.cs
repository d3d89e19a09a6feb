using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// An object with a lifetime: it is disposed with the scope it is made in, releases what it
    /// registered in HL when disposed, and can follow the app's pause, resume and update.
    /// </summary>
    public abstract class PN : IDisposable
    {
        private readonly VC hub;

        private bool pauseRegistered;
        private bool resumeRegistered;
        private bool updateRegistered;

        protected PN(TC scope)
            : this()
        {
            scope.BJ(Dispose);
        }

        protected PN()
        {
            hub = new VC();
        }

        public TC HL
        {
            get { return hub; }
        }

        public bool CJ { get; private set; }

        public void Dispose()
        {
            if (CJ)
            {
                return;
            }

            CJ = true;

            ZN();
            AO();
            YN();

            hub.Dispose();

            EJ();
        }

        protected virtual void EJ()
        {
        }

        protected virtual void FJ()
        {
        }

        protected virtual void GJ()
        {
        }

        protected virtual void HJ()
        {
        }

        protected void VN()
        {
            if (pauseRegistered)
            {
                return;
            }

            pauseRegistered = true;
            BD.AD.CC += FJ;
        }

        protected void WN()
        {
            if (resumeRegistered)
            {
                return;
            }

            resumeRegistered = true;
            BD.AD.DC += GJ;
        }

        protected void XN()
        {
            if (updateRegistered)
            {
                return;
            }

            updateRegistered = true;
            BD.AD.JC += HJ;
        }

        protected void YN()
        {
            if (!pauseRegistered)
            {
                return;
            }

            pauseRegistered = false;
            BD.AD.CC -= FJ;
        }

        protected void ZN()
        {
            if (!resumeRegistered)
            {
                return;
            }

            resumeRegistered = false;
            BD.AD.DC -= GJ;
        }

        protected void AO()
        {
            if (!updateRegistered)
            {
                return;
            }

            updateRegistered = false;
            BD.AD.JC -= HJ;
        }

        protected void BO<A>(A e) where A : class, IBroadcastEvent
        {
            BD.AD.OC(e);
        }

        protected void CO<A>(Action<A> listener) where A : IBroadcastEvent
        {
            BD.AD.WC(listener, HL);
        }
    }
}
