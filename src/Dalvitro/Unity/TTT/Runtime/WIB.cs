/*
 * Shows the details of one arcade event summary and lets the player open the event or close the
 * panel. The constructor converts the summary, a BAC or FAC, into event details for an HJB page
 * whose action is OpenEvent, and registers Close with the skin provider. IB builds the page with
 * NB. HB animates the provider, the tween and the page in. Close reverses those steps and hands
 * the tournament close callback to the page. Dispose unregisters Close.
 */
using System;
using Dalvitro.Unity.TTT.Serializer;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class WIB : IDisposable
    {
        private readonly GLD _cutScenePanelSkinProvider;
        private readonly PZB _eventSummaryDTO;
        private readonly Action _onTournamentCloseButtonClick;
        private readonly HJB _page;
        private GBC _pressedNotificationDescriptor;
        private EMD.BMD _tweenTask;

        public WIB(Action a, GLD b, PZB c, QD d)
        {
            _onTournamentCloseButtonClick = a;
            _cutScenePanelSkinProvider = b;
            _eventSummaryDTO = c;
            _cutScenePanelSkinProvider.NB(Close);

            QOC eventDetails = null;
            // Any other summary type leaves eventDetails null when it is passed to HJB.
            if (c is BAC)
            {
                eventDetails = UOC.DC((BAC)c);
            }
            else if (c is FAC)
            {
                eventDetails = APC.DC((FAC)c);
            }

            _page = new HJB(eventDetails, d, OpenEvent);
        }

        private static void OnShown()
        {
            UMC.JB(MB.NB);
            BD.YC.IB();
        }

        public void HB()
        {
            LHB.EB("Arcade Event Details: " + _eventSummaryDTO.HC);
            _cutScenePanelSkinProvider.LB(0.35f, 0.35f, 0.3f, 0f);
            _tweenTask = EMD.AB(0f, 0.4f, 0.8f, null, 0f, null, null);
            MC.EB(_page.MB)
                .GB(OnShown)
                .FB((Action)null);
        }

        public void Dispose()
        {
            if (_cutScenePanelSkinProvider != null)
            {
                _cutScenePanelSkinProvider.KB(Close);
            }
            UJ.AB(_page);
        }

        public void IB(Action a)
        {
            _page.NB();
            a();
        }

        private void Close()
        {
            BD.YC.HB();
            UMC.LB(MB.NB);
            _cutScenePanelSkinProvider.JB();
            _tweenTask.CB(0.3f, 0.4f);
            _page.LB(_onTournamentCloseButtonClick);
        }

        private void OpenEvent()
        {
            BD.YC.HB();
            _pressedNotificationDescriptor = _eventSummaryDTO.ZB();
            // When there is no descriptor, it calls BD.YC.IB to pair with the HB at the start and
            // stays on this panel.
            if (_pressedNotificationDescriptor == null)
            {
                BD.YC.IB();
                return;
            }
            // The descriptor and a new VIB are stored in JCD before UKD.AB is called.
            JCD.CB = _pressedNotificationDescriptor;
            JCD.DB = new VIB();
            UKD.AB(ZMC.CB, null, 1.1f);
        }
    }
}
