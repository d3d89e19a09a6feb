/*
 * SMQ is the host-side twin of QME. The steps and the Dispose order are the same, but CM calls
 * CreateMatchHost and the LZD handler builds a VJE host session. Dispose returns at once after its
 * first call.
 */
using System;
using Lanrimex.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class SMQ : TZ, IDisposable
    {
        private readonly TC subscriptions;
        private readonly OBB connectionMembers;
        private readonly IBB matchData;
        private bool disposed;
        private QJB matchScope;
        private VJE hostSession;
        private GAB match;

        public SMQ (IBB data, OBB connect)
        {
            matchData = data;
            connectionMembers = connect;
            subscriptions = new TC ();

            ZC.YC.WC <LZD> (OnMatchStart, subscriptions);
        }

        public void Dispose ()
        {
            if (disposed) {
                return;
            }

            disposed = true;
            // subscriptions is disposed before anything else. hostSession stays null if no LZD
            // message arrived before disposal.
            subscriptions.Dispose ();
            FWF.AB (matchScope);
            matchData.PB.MK ();
            FWF.AB (hostSession);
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
            // matchData.PB.CM runs before the match is created, and UB is called on the result
            // only after it is stored in match, so Dispose can reach it.
            match = MD.DB <RAB> ().Multiplayer.CreateMatchHost (matchData, connectionMembers);
            match.UB ();
        }

        void OnMatchStart (LZD receipt)
        {
            ZC.YC.XC <LZD> (OnMatchStart);
            hostSession = new VJE (connectionMembers, matchData.OB, matchData.PB.EM);
        }
    }
}
