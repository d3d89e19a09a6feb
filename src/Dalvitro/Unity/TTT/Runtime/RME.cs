/*
 * RME turns calls from match code into messages, passing each one to ZC.YC.OC through Publish,
 * with one message type per method. The constructor hands OnDisconnect to ZC.YC.WC for ILB events,
 * and Dispose passes the same handler to ZC.YC.XC. OnDisconnect publishes NZD.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Forwards match events to the message bus.
    /// </summary>
    public sealed class RME : IDisposable
    {
        public RME()
        {
            ZC.YC.WC <ILB> (OnDisconnect, null);
        }

        /// <summary>
        /// The class and AD constraints limit what can be published. Each public method creates a
        /// new message instance on every call.
        /// </summary>
        private static void Publish<A> (A message) where A : class, AD
        {
            ZC.YC.OC (message);
        }

        public void BB()
        {
            Publish (new MZD ());
        }

        public void CB()
        {
            Publish (new SZD ());
        }

        /// <summary>
        /// A value of exactly 1 in ball.RB.CB selects PZD, and every other value selects UZD. FB
        /// makes the same test to choose between RZD and WZD.
        /// </summary>
        public void DB(OCD ball)
        {
            if (ball.RB.CB == 1) {
                Publish (new PZD ());
            } else {
                Publish (new UZD ());
            }
        }
    
        public void EB(QGD victory)
        {
            // JB is used as a one-based index into the HB arrays, so JB 1 reads HB[0].
            var idx = victory.JB - 1;
            var localPoints = victory.FB.DB;
            var remotePoints = victory.GB.DB;
            // A tie in GB counts as not winning. Local 2 and remote 2 publish VZD, while local 3
            // and remote 2 publish QZD.
            var didWin = localPoints.GB > remotePoints.GB;
            var score = new XZC (localPoints.GB, localPoints.HB [idx], remotePoints.GB, remotePoints.HB [idx]);
            if (didWin) {
                Publish (new QZD (score));
            } else {
                Publish (new VZD (score));
            }
        }

        public void FB(OCD ball)
        {
            if (ball.RB.CB == 1) {
                Publish (new RZD ());
            } else {
                Publish (new WZD ());
            }
        }
    
        public void Dispose(){
            ZC.YC.XC <ILB> (OnDisconnect);
        }
    
        public void GB()
        {
            Publish (new IZD ());
        }

        public void HB()
        {
            Publish (new JZD ());
        }

        public void IB()
        {
            Publish (new KZD ());
        }

        public void JB()
        {
            Publish (new OZD ());
        }

        public void KB()
        {
            Publish (new TZD ());
        }

        public void LB()
        {
            Publish (new LFB ());
        }

        public void MB()
        {
            Publish (new BAE ());
        }

        public void NB()
        {
            Publish (new FAE ());
        }

        public void OB()
        {
            Publish (new GAE ());
        }
    
        public void PB(QGD pointScored)
        {
            var local = pointScored.FB;
            var remote = pointScored.GB;
            DAE score;
            // The first HB entries are used only when both HB and JB equal 1; otherwise each
            // side's EB is sent. All four values are cast to byte, so values above 255 wrap.
            if (pointScored.HB == 1 && pointScored.JB == 1) {
                 score = new DAE ((byte)local.DB.GB, (byte)local.DB.HB [0], (byte)remote.DB.GB, (byte)remote.DB.HB [0]);
            } else {
                 score = new DAE ((byte)local.DB.GB, (byte)local.EB, (byte)remote.DB.GB, (byte)remote.EB);
            }
        
            Publish (score);
        }
    
        private void OnDisconnect(ILB @event)
        {
            Publish (new NZD ());
        }
    }
}
