/*
 * Guest-side listener for BTE selection messages sent by the host. It remembers the last JGB and
 * compares runtime types to decide whether to show a first panel, pass the selection to the
 * current panel through HU, or swap to a panel of another kind. The constructor gives its handler
 * to QC with the lifetime, and DB passes the same handler to WC; UNF calls DB when a start message
 * arrives.
 */
using System;

using Dalvitro.Unity.TTT.DTO;

using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class INF
    {
        private readonly PHB session;

        private readonly VNF view;

        private JGB currentSelection;

        public void DB()
        {
            this.session.OB.WC<BTE>(new Action<BTE>(this.OnSelectionReceived));
        }

        private void OnSelectionReceived(BTE message)
        {
            JGB selection = message.TG;
            // First message: no panel exists yet, so ShowSelection builds one. Same runtime type:
            // HU passes the selection to the panel already shown. Otherwise ChangeSelection swaps
            // panels. For example, QTE then QTE calls HU, while QTE then RTE calls DU.
            if (this.currentSelection == null)
            {
                this.ShowSelection(selection);
            }
            else if (this.currentSelection.GetType() == selection.GetType())
            {
                this.view.HU(selection);
            }
            else
            {
                this.ChangeSelection(selection);
            }
            // Stored after dispatch so the next message is compared against this one.
            this.currentSelection = selection;
        }

        private void ShowSelection(JGB selection)
        {
            string text = this.session.RB.OB;
            // A JGB that is none of QTE, RTE or STE makes no view call here but is still stored as
            // currentSelection.
            if (selection is QTE)
            {
                this.view.ZT(text);
                return;
            }
            if (selection is RTE)
            {
                this.view.AU(text);
                return;
            }
            if (selection is STE)
            {
                this.view.BU(this.session.QB, this.session.RB, this.session.LB);
            }
        }

        private void ChangeSelection(JGB selection)
        {
            string text = this.session.RB.OB;
            if (selection is QTE)
            {
                this.view.CU(text);
                return;
            }
            if (selection is RTE)
            {
                this.view.DU(text);
                return;
            }
            if (selection is STE)
            {
                this.view.EU(this.session.QB, this.session.RB, this.session.LB);
            }
        }

        public INF(PHB session, RC lifetime, VNF view)
        {
            this.session = session;
            this.view = view;
            session.OB.QC<BTE>(new Action<BTE>(this.OnSelectionReceived), lifetime);
        }
    }
}
