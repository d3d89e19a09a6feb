/*
 * Handles an incoming invite. On entry it opens a connection to the given end point, sends an LGE
 * built from the invite's OD and 0x7d0, and asks the user to accept or decline. Accepting moves to
 * JPE with the open connection. Declining returns to GOE, then sends a JFE(false) and closes the
 * connection.
 */
namespace A
{
    using Dalvitro.Unity.TTT.Runtime;
    using System;
    using System.Net;

    public sealed class OPE : PKE
    {
        private readonly MFE invite;
        private readonly IPEndPoint endPoint;
        private NAB connection;

        public OPE(IPE flow, IPEndPoint endPoint, MFE invite) : base(flow)
        {
            this.endPoint = endPoint;
            this.invite = invite;
        }

        public override void OB()
        {
            this.connection = base.AB.TB(this.endPoint);
            NAB nab = this.connection;
            LGE pkt = new LGE(this.invite.OD, 0x7d0);
            nab.OC<LGE>(pkt);
            base.AB.RB.IK(this.invite.IF, new Action(this.OnAccepted), new Action(this.OnDeclined));
        }

        private void OnAccepted()
        {
            base.AB.RB.EK();
            this.TB(new JPE(base.AB, this.connection, this.invite.IF));
        }

        private void OnDeclined()
        {
            // The switch to GOE happens first; only then is the reply sent and the connection shut
            // with LC followed by GC.
            this.TB(new GOE(base.AB));
            NAB nab = this.connection;
            JFE je = new JFE(false);
            je.PD(uint.MaxValue);
            nab.OC<JFE>(je);
            this.connection.LC();
            this.connection.GC();
        }
    }
}
