/*
 * QME runs the guest side of a versus match. The constructor hands OnMatchStart to ZC.YC.WC for
 * LZD messages. CM opens a scope named "Versus Match", runs several static set-up calls, then
 * creates and starts the match through CreateMatchGuest. OnMatchStart builds the QJE guest session
 * once an LZD message arrives. Dispose tears these down once; later calls return at the flag
 * check.
 */
using System;
using Lanrimex.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class QME : TZ, IDisposable
    {
        private readonly TC subscriptions;
        private readonly OBB connectionMembers;
        private readonly HBB matchData;
        private bool disposed;
        private QJB matchScope;
        private QJE guestSession;
        private GAB match;

        public QME (HBB matchData, OBB connectionMembers)
        {
            this.matchData = matchData;
            this.connectionMembers = connectionMembers;
            subscriptions = new TC ();

            ZC.YC.WC<LZD> (OnMatchStart, subscriptions);
        }

        public void Dispose ()
        {
            if (disposed) {
                return;
            }

            disposed = true;
            subscriptions.Dispose ();
            FWF.AB (matchScope);
            matchData.PB.MK ();
            FWF.AB (guestSession);
            FWF.AB (match);
        }

        public void CM ()
        {
            matchScope = HJB.GJB.FB ("Versus Match");
            HJB.EJB.SIB.HB ("Versus Match");
            XBD.EC ();
            KID.IB ();
            MNC.FB (MNC.DB (KB.NB, NL.ML.AB));
            matchData.PB.CM ();
            match = MD.DB <RAB> ().Multiplayer.CreateMatchGuest (matchData, connectionMembers);
            match.UB ();
        }

        void OnMatchStart (LZD message)
        {
            // OnMatchStart passes itself to ZC.YC.XC before anything else, the same call
            // RME.Dispose makes with its own handler.
            ZC.YC.XC <LZD> (OnMatchStart);
            guestSession = new QJE (connectionMembers, matchData.OB, matchData.PB.EM);
        }
    }
}
