/*
 * Links a results screen to messaging and navigation. The constructor stores the data and its bus
 * GF and builds a presenter. It then subscribes to OS and VAE through the base class and to PJE
 * and HLE on the bus, and calls LHB.EB with the screen name. Public methods either forward to
 * presenter.DB or call one of three callbacks.
 */
namespace A
{
    using Dalvitro.Unity.TTT.Runtime;
    using System;

    public sealed class QXE : ZYB<JTE>
    {
        private readonly RUE presenter;
        private readonly Action thirdCallback;
        private readonly Action firstCallback;
        private readonly Action secondCallback;

        public QXE(AAB data, Action first, Action second, Action third) : base(true)
        {
            this.HE = data;
            this.GF = data.OB;
            this.firstCallback = first;
            this.secondCallback = second;
            this.thirdCallback = third;
            this.presenter = new RUE(this);
            base.ID<OS>(new Action<OS>(this.OnStateChanged));
            base.ID<VAE>(new Action<VAE>(this.OnReady));
            // The bus handlers are registered with base.GD as their second argument.
            this.GF.QC<PJE>(new Action<PJE>(this.OnMatchEvent), base.GD);
            this.GF.QC<HLE>(new Action<HLE>(this.OnLobbyEvent), base.GD);
            LHB.EB("Multiplayer Match Results");
        }

        public void HF()
        {
            this.presenter.DB.JB();
        }

        public void IF()
        {
            // IF and JF call LHB.BB before their callback; MF does not.
            LHB.BB();
            this.thirdCallback();
        }

        public void JF()
        {
            LHB.BB();
            this.firstCallback();
        }

        public void KF()
        {
            this.presenter.DB.NB();
        }

        public void LF()
        {
            this.presenter.DB.PB();
        }

        public void MF()
        {
            // YC.UK runs before the second callback is invoked.
            base.YC.UK();
            this.secondCallback();
        }

        /// <summary>
        /// The value is stored in HE.QB.SB first, then passed to YC.WK, and then published on the
        /// bus as an IME.
        /// </summary>
        public void NF(ushort value)
        {
            this.HE.QB.SB = value;
            base.YC.WK(value);
            this.GF.OC<IME>(new IME(value));
        }

        public void OF()
        {
            this.presenter.DB.OB();
        }

        private void OnMatchEvent(PJE message)
        {
            this.presenter.DB.QB();
        }

        private void OnStateChanged(OS message)
        {
            base.YC.XK(message.XB);
        }

        private void OnLobbyEvent(HLE message)
        {
            this.presenter.DB.RB();
        }

        private void OnReady(VAE message)
        {
            // The handler unsubscribes itself, so only the first VAE triggers presenter.DB.MB.
            base.JD<VAE>(new Action<VAE>(this.OnReady));
            this.presenter.DB.MB();
        }

        public AAB HE { get; private set; }

        public JBB GF { get; private set; }
    }
}
