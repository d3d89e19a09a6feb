/*
 * Negotiates the role on a newly made connection. HB starts the negotiation with 7 and a separate
 * 7.5 timer, and the first outcome moves the flow on. Joining as guest builds a GZ session and
 * moves to AUE, while hosting builds an HZ and moves to BUE. Rejection and timeout close the
 * connection with GC and move to RTE or ZTE. IB disposes both the negotiation and the timer.
 */
namespace A
{
    using Dalvitro.Unity.TTT.Runtime;
    using System;

    public sealed partial class UTE : QTE
    {
        private readonly UFE negotiation;
        private readonly NAB connection;
        private AH timeout;

        public UTE(ATE flow, NAB connection) : base(flow)
        {
            this.connection = connection;
            RHE balTitlesFor = LDE.AB(flow.MB);
            this.negotiation = new UFE(balTitlesFor, new Action<RHE>(this.OnJoinedAsGuest), new Action<RHE>(this.OnHosting), new Action(this.OnRejected), new Action(this.OnTimeout), new Action<string, Version>(this.NB));
        }

        public override void HB()
        {
            this.negotiation.LB(this.connection, 7);
            // The timer and the negotiation both report to OnTimeout, so either one can end the
            // wait.
            this.timeout = new AH(7.5f, new Action(this.OnTimeout));
            this.timeout.MB();
        }

        public override void IB()
        {
            this.negotiation.Dispose();
            SJ.AB(this.timeout);
        }

        private void OnRejected()
        {
            this.connection.GC();
            this.LB(new RTE(AB));
        }

        private void OnJoinedAsGuest(RHE titles)
        {
            ADE b = LDE.BB(titles);
            GZ bz = CDE.WB(this.connection, b, Dalvitro.Unity.TTT.Runtime.DX.RB);
            this.LB(new AUE(AB, bz));
        }

        private void OnHosting(RHE titles)
        {
            ADE b = LDE.BB(titles);
            HZ hz = DDE.WB(this.connection, b, Dalvitro.Unity.TTT.Runtime.DX.RB);
            this.LB(new BUE(AB, hz));
        }

        private void OnTimeout()
        {
            this.connection.GC();
            this.LB(new ZTE(AB));
        }
    }
}
