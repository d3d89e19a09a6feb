/*
 * Shows the credits panel and handles leaving it. LE registers the view with LHB and opens the
 * panel. The view closes either through the panel's own close action or through the back button.
 * Both routes go through Close, which calls onClosing at once and passes onClosed to panel.QB.
 * Three panel actions each open a URL taken from GNB.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class CreditsView: IDisposable, ECB
    {
        private readonly KV backButton;
        private readonly Action onClosing;
        private readonly Action onClosed;
        private readonly JCB panel;

        public CreditsView(Action onClosing, Action onClosed)
        {
            this.onClosing = onClosing;
            this.onClosed = onClosed;

            backButton = OD.DB<KV>();
            // OnBackPressed is attached here and detached in Dispose with BB.
            backButton.DB(OnBackPressed);

            panel = new JCB(Close, OpenFirstLink, OpenSecondLink, OpenThirdLink);
        }
        public void LE(Action callback)
        {
            LHB.EB(this);

            ES.MB.GD().WB();
            // BD.YC.IB runs before the caller's callback once panel.PB invokes the continuation.
            panel.PB(()=>
            {
                BD.YC.IB();
                callback();
            });
        }
        public void Dispose()
        {
            backButton.BB(OnBackPressed);
            UJ.AB(panel);
        }
        public void ME(Action callback)
        {
            // The callback is passed through NJ.AB(0.1f).BB after panel.RB calls back.
            panel.RB(()=>NJ.AB(0.1f).BB(callback));
        }
        private void Close()
        {
            BD.YC.HB();
            onClosing();
            ES.MB.FD().WB();
            panel.QB(onClosed);
        }
        private void OpenThirdLink()
        {
            Application.OpenURL(GNB.GB);
        }
        private void OnBackPressed()
        {
            BD.YC.HB();
            // Detaches itself with CB before Close.
            backButton.CB(OnBackPressed);
            Close();
        }
        private void OpenSecondLink()
        {
            Application.OpenURL(GNB.NB);
        }
        private void OpenFirstLink()
        {
            Application.OpenURL(GNB.PB);
        }
    }
}
