/*
 * Locked-event counterpart of WIB, driving a DJB instead of an HJB. The constructor registers
 * OnPanelCloseRequested with the skin provider and gives DJB OnContinuePressed for its button. GB
 * builds the page with DJB.LB, and FB animates it in with DJB.KB followed by OnShown. Both close
 * paths end in Close, which runs the same provider and tween steps as WIB and passes the close
 * callback to DJB.JB.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class XIB : IDisposable
    {
        private readonly GLD _cutScenePanelSkinProvider;
        private readonly Action _onCloseButtonClick;
        private readonly DJB _page;
        private EMD.BMD _tweenTask;

        public XIB(Action a, int b, GLD c, QD d)
        {
            _onCloseButtonClick = a;
            _cutScenePanelSkinProvider = c;
            _cutScenePanelSkinProvider.NB(OnPanelCloseRequested);
            _page = new DJB(b, d, OnContinuePressed);
        }

        private static void OnShown()
        {
            UMC.JB(MB.NB);
            BD.YC.IB();
        }

        public void FB()
        {
            LHB.EB("Arcade Event Details (Locked)");
            _cutScenePanelSkinProvider.LB(0.35f, 0.35f, 0.3f, 0f);
            _tweenTask = EMD.AB(0f, 0.4f, 0.8f, null, 0f, null, null);
            MC.EB(_page.KB)
                .GB(OnShown)
                .FB((Action)null);
        }

        public void Dispose()
        {
            if (_cutScenePanelSkinProvider != null)
            {
                _cutScenePanelSkinProvider.KB(OnPanelCloseRequested);
            }
            UJ.AB(_page);
        }

        public void GB(Action a)
        {
            _page.LB();
            // a runs straight after DJB.LB returns.
            a();
        }

        private void OnPanelCloseRequested()
        {
            Close(_onCloseButtonClick);
        }

        private void OnContinuePressed()
        {
            // Pressing continue closes the panel exactly as a panel close request does.
            Close(_onCloseButtonClick);
        }

        private void Close(Action a)
        {
            BD.YC.HB();
            UMC.LB(MB.NB);
            _cutScenePanelSkinProvider.JB();
            _tweenTask.CB(0.3f, 0.4f);
            _page.JB(a);
        }
    }
}
