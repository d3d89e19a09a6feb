/*
 * KHE connects two DGD players, a TFD match, a YJE tracker and a PGD message builder. It turns
 * match and player events into tracker calls, TGD notifications and its own events BC through LC.
 * Most public methods push a message to the match or to the players, and every outgoing NZC goes
 * through Send to match.RG. The first player's side starts as server, and the field follows AF
 * changes. Dispose only passes the tracker to UJ.AB.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A {
    public sealed class KHE : IDisposable
    {
        /// <summary>
        /// Each event starts with an empty delegate, so the handlers below can raise them without a
        /// null check even when nobody has subscribed.
        /// </summary>
        public event Action<VED, WEB> BC = delegate { };
        public event Action CC = delegate { };
        public event Action<VED> DC = delegate { };
        public event Action EC = delegate { };
        public event Action FC = delegate { };
        public event Action GC = delegate { };
        public event Action HC = delegate { };
        public event Action IC = delegate { };
        public event Action JC = delegate { };
        public event Action KC = delegate { };
        public event Action LC = delegate { };
        private readonly YJE tracker;
        private readonly PGD messages;
        private readonly TGD players;
        private readonly TFD match;
        private VED server;
        public KHE(byte firstSetting, byte secondSetting, DGD firstPlayer, DGD secondPlayer)
        {
            VED firstSide = firstPlayer.FD;
            VED secondSide = secondPlayer.FD;
            // The first player's side serves first; the same value is handed to match.UG so that
            // both start in agreement.
            server = firstSide;
            tracker = new YJE();
            match = new TFD(firstSetting, secondSetting);
            players = new TGD(firstPlayer, secondPlayer);
            // Each player's HD has two handlers that run in subscription order on every raise: the
            // first notifies, the second announces that player's side. Indexes 1 and 2 address the
            // two players.
            players[1].HD += OnFirstPlayerEvent;
            players[1].HD += OnFirstPlayerInfo;
            players[2].HD += OnSecondPlayerEvent;
            players[2].HD += OnSecondPlayerInfo;
            match.QG(firstSide, secondSide);
            match.UG(server);
            match.YE += OnMatchStarting;
            match.AF += OnServerChanged;
            match.CF += OnPointWon;
            match.DF += OnRallyEnded;
            match.FF += OnGameWon;
            match.GF += OnGameEnded;
            match.KF += OnMatchWon;
            match.MF += OnMatchOverShown;
            match.NF += OnMatchReset;
            match.OF += OnMatchAbandoned;
            match.PF += OnMatchFinished;
            // VF and WF feed tracker methods directly, bypassing this class's handlers.
            match.VF += tracker.JB;
            match.WF += tracker.KB;
            match.ZF += OnPointStarted;
            match.AG += OnPointPaused;
            match.CG += OnReplayPoint;
            match.EG += OnPointResumed;
            match.HG += OnStateNotified;
            match.IG += OnMatchClosed;
            match.JG += OnRallySummary;
            // PGD receives method groups rather than values, so each call reads match.PG or
            // match.MG at that moment and follows server changes made later.
            messages = new PGD(firstSide, secondSide, GetNextServer, GetCurrentServer);
        }
        public void MC()
        {
            players.EB(new YHD(), 0f);
        }
        public void NC(QGD request)
        {
            Send(messages.GB(request));
        }
        public void OC()
        {
            Send(new VID());
        }
        public void Dispose()
        {
            UJ.AB(tracker);
        }
        public void PC()
        {
            players.FB();
            Send(new OZC());
        }
        public void QC()
        {
            // UHD is sent before IID; RC and SC send IID alone.
            Send(new UHD());
            Send(new IID());
        }
        public void RC()
        {
            Send(new IID());
        }
        public void SC()
        {
            Send(new IID());
        }
        public void TC()
        {
            players.HB();
            Send(new PZC());
        }
        public void UC()
        {
            players.IB();
        }
        public void VC()
        {
            // Sends RHD to the current server along with an NHD.
            players.EB(new RHD(), server, new NHD());
        }
        public void WC(OID message)
        {
            players.JB(message);
        }
        public void XC()
        {
            match.VG();
        }
        void AnnouncePlayer(VED side)
        {
            // Raises BC with that player's GD, then sends the message PGD builds for the side
            // through the match, and finally gives that side a BID.
            WEB info = players[side].GD;
            BC(side, info);
            NZC message = messages.FB(side);
            Send(message);
            players.EB(new BID(), side);
        }
        void NotifyFirstPlayer()
        {
            tracker.BB();
            // Only the first player's path raises CC; the second player's path reaches only the
            // tracker.
            CC();
        }
        void NotifySecondPlayer()
        {
            tracker.CB();
        }
        void Send(NZC message)
        {
            match.RG(message);
        }
        void OnMatchStarting(VED side)
        {
            players.EB(new CID(), 0f);
        }
        void OnServerChanged(VED side)
        {
            // The outgoing server gets NHD before the field is overwritten; reversing these two
            // lines would send it to the incoming server instead.
            players[server].JD(new NHD());
            server = side;
        }
        void OnGameWon(VED side)
        {
            DC(side);
        }
        void OnMatchWon(VED side)
        {
            EC();
            tracker.GB();
        }
        void OnMatchOverShown(VED side)
        {
            players.EB(new DID(), 0f);
        }
        void OnMatchReset(VED side)
        {
            messages.HB();
            players.EB(new EID(), 0f);
            FC();
        }
        void OnMatchAbandoned(VED side)
        {
            tracker.HB();
            players.EB(new FID(), 0f);
        }
        void OnMatchFinished(VED side)
        {
            GC();
            tracker.IB();
        }
        void OnPointStarted()
        {
            tracker.LB();
            messages.IB();
            players.EB(new HID(), 0f);
            HC();
        }
        void OnPointPaused()
        {
        }
        /// <summary>
        /// Mirrors OnPointStarted, but calls tracker.MB and messages.JB where that method uses LB
        /// and IB, and raises IC instead of HC.
        /// </summary>
        void OnReplayPoint()
        {
            TL.IB("Replay Point!!!");
            tracker.MB();
            messages.JB();
            players.EB(new HID(), 0f);
            IC();
        }
        void OnPointResumed()
        {
            JC();
            tracker.NB();
        }
        void OnStateNotified()
        {
            KC();
        }
        void OnMatchClosed()
        {
            LC();
            tracker.OB();
        }
        void OnFirstPlayerEvent(LID message)
        {
            NotifyFirstPlayer();
        }
        void OnFirstPlayerInfo(LID message)
        {
            AnnouncePlayer(players[1].FD);
        }
        void OnSecondPlayerEvent(LID message)
        {
            NotifySecondPlayer();
        }
        void OnSecondPlayerInfo(LID message)
        {
            AnnouncePlayer(players[2].FD);
        }
        void OnPointWon(VED side)
        {
            tracker.DB(side);
        }
        void OnRallyEnded()
        {
            // OG is read when the event fires, so OnRallyEnded and OnRallySummary each pass the
            // match's value at that moment.
            tracker.EB(match.OG);
        }
        void OnGameEnded(VED side)
        {
            tracker.FB(side);
        }
        void OnRallySummary()
        {
            tracker.PB(match.OG);
        }
        VED GetNextServer()
        {
            return match.PG;
        }
        VED GetCurrentServer()
        {
            return match.MG;
        }
    }
}
