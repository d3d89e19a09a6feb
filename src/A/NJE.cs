/*
 * Runs one two-player match by connecting three parts: NHD holds both players, NGD is the session
 * and BME is the effects object. The constructor subscribes player input events to effect calls
 * and turn submission, and subscribes session events to effect calls, player broadcasts and this
 * class's own public events. Every outgoing command goes through Send into the session, whether
 * JHD builds it or a public method creates it directly. currentPlayer is the only state kept here:
 * it starts as the first player and follows the session's turn changes.
 */
namespace A
{
    using System;
    using Dalvitro.Unity.TTT.Runtime;

    public sealed class NJE : IDisposable
    {
        private readonly BME effects;
        private readonly JHD commands;
        private readonly NHD players;
        private readonly NGD session;
        private PFD currentPlayer;

        public NJE(byte firstSetting, byte secondSetting, XGD firstPlayer, XGD secondPlayer)
        {
            PFD first;
            PFD second;
            first = firstPlayer.FD;
            second = secondPlayer.FD;
            this.currentPlayer = first;
            this.effects = new BME();
            this.session = new NGD(firstSetting, secondSetting);
            this.players = new NHD(firstPlayer, secondPlayer);
            // Each player's HD event gets two handlers, which run in subscription order: the first
            // triggers effects (and raises CC for player 1), and the second submits that player's
            // turn.
            this.players.get_CB(1).HD += _ => this.HandleFirstPlayerInput();
            this.players.get_CB(1).HD += _ => this.SubmitTurn(this.players.get_CB(1).FD);
            this.players.get_CB(2).HD += _ => this.HandleSecondPlayerInput();
            this.players.get_CB(2).HD += _ => this.SubmitTurn(this.players.get_CB(2).FD);
            // QG and UG run before any session handler is attached, so whatever those calls raise
            // reaches none of the handlers below.
            this.session.QG(first, second);
            this.session.UG(this.currentPlayer);
            this.session.YE += new FKD(this.OnSessionStarted);
            this.session.AF += new FKD(this.OnTurnChanged);
            this.session.CF += player => this.effects.DB(player);
            this.session.DF += () => this.effects.EB(this.session.OG);
            this.session.FF += new FKD(this.OnPlayerSignalled);
            this.session.GF += player => this.effects.FB(player);
            this.session.KF += new FKD(this.OnRoundStarted);
            this.session.MF += new FKD(this.OnRoundInterrupted);
            this.session.NF += new FKD(this.OnRoundEnded);
            this.session.OF += new FKD(this.OnMatchEnding);
            this.session.PF += new FKD(this.OnMatchEnded);
            this.session.VF += new EKD(this.effects.JB);
            this.session.WF += new EKD(this.effects.KB);
            this.session.ZF += new EKD(this.OnPointEnded);
            this.session.AG += new EKD(this.OnIgnoredSignal);
            this.session.CG += new EKD(this.OnPointReplayed);
            this.session.EG += new EKD(this.OnOpponentLeft);
            this.session.HG += new EKD(this.OnOpponentWaiting);
            this.session.IG += new EKD(this.OnOpponentReturned);
            this.session.JG += () => this.effects.PB(this.session.OG);
            // The lambdas read session.PG and session.MG at each call, so JHD sees current session
            // values rather than the values at construction.
            this.commands = new JHD(first, second, () => this.session.PG, () => this.session.MG);
        }

        /// <summary>
        /// Every public event starts with an empty delegate, so raising it with no subscriber does
        /// not throw.
        /// </summary>
        public event Action<PFD, NFB> BC = delegate { };

        public event Action CC = delegate { };

        public event Action<PFD> DC = delegate { };

        public event Action EC = delegate { };

        public event Action FC = delegate { };

        public event Action GC = delegate { };

        public event Action HC = delegate { };

        public event Action IC = delegate { };

        public event Action JC = delegate { };

        public event Action KC = delegate { };

        public event Action LC = delegate { };

        public void MC()
        {
            this.players.EB(new SID(), 0f);
        }

        public void NC(KHD move)
        {
            this.Send(this.commands.GB(move));
        }

        public void OC()
        {
            this.Send(new PJD());
        }

        public void Dispose()
        {
            UJ.AB(this.effects);
        }

        public void PC()
        {
            this.players.FB();
            this.Send(new IAD());
        }

        public void QC()
        {
            // Sends OID and then CJD, in that order; RC and SC send CJD alone.
            this.Send(new OID());
            this.Send(new CJD());
        }

        public void RC()
        {
            this.Send(new CJD());
        }

        public void SC()
        {
            this.Send(new CJD());
        }

        public void TC()
        {
            this.players.HB();
            this.Send(new JAD());
        }

        public void UC()
        {
            this.players.IB();
        }

        public void VC()
        {
            this.players.EB(new LID(), this.currentPlayer, new HID());
        }

        public void WC(IJD input)
        {
            this.players.JB(input);
        }

        public void XC()
        {
            this.session.VG();
        }

        /// <summary>
        /// Raises BC with the player's GD state before building and sending that player's command,
        /// then broadcasts VID to that player.
        /// </summary>
        private void SubmitTurn(PFD player)
        {
            NFB state = this.players.get_CB(player).GD;
            this.BC(player, state);
            HAD command = this.commands.FB(player);
            this.Send(command);
            this.players.EB(new VID(), player);
        }

        private void HandleFirstPlayerInput()
        {
            this.effects.BB();
            this.CC();
        }

        private void HandleSecondPlayerInput()
        {
            this.effects.CB();
        }

        private void Send(HAD command)
        {
            this.session.RG(command);
        }

        private void OnSessionStarted(PFD player)
        {
            this.players.EB(new WID(), 0f);
        }

        /// <summary>
        /// The HID goes to the outgoing player before currentPlayer is overwritten; swapping these
        /// lines would send it to the incoming player instead.
        /// </summary>
        private void OnTurnChanged(PFD player)
        {
            this.players.get_CB(this.currentPlayer).JD(new HID());
            this.currentPlayer = player;
        }

        private void OnPlayerSignalled(PFD player)
        {
            this.DC(player);
        }

        private void OnRoundStarted(PFD player)
        {
            this.EC();
            this.effects.GB();
        }

        private void OnRoundInterrupted(PFD player)
        {
            this.players.EB(new XID(), 0f);
        }

        /// <summary>
        /// Calls commands.HB and broadcasts YID before raising FC, so FC handlers run after both.
        /// </summary>
        private void OnRoundEnded(PFD player)
        {
            this.commands.HB();
            this.players.EB(new YID(), 0f);
            this.FC();
        }

        private void OnMatchEnding(PFD player)
        {
            this.effects.HB();
            this.players.EB(new ZID(), 0f);
        }

        private void OnMatchEnded(PFD player)
        {
            this.GC();
            this.effects.IB();
        }

        /// <summary>
        /// A finished point and a replayed point both broadcast BJD to the players; they differ in
        /// the effect played, the JHD call (IB here, JB for a replay) and the public event raised
        /// (HC versus IC).
        /// </summary>
        private void OnPointEnded()
        {
            this.effects.LB();
            this.commands.IB();
            this.players.EB(new BJD(), 0f);
            this.HC();
        }

        /// <summary>
        /// Handles AG by doing nothing, so that session event has no effect here.
        /// </summary>
        private void OnIgnoredSignal()
        {
        }

        private void OnPointReplayed()
        {
            TL.IB("Replay Point!!!");
            this.effects.MB();
            this.commands.JB();
            this.players.EB(new BJD(), 0f);
            this.IC();
        }

        /// <summary>
        /// Leaving, waiting and returning opponents map to JC, KC and LC; only leaving and
        /// returning also play an effect.
        /// </summary>
        private void OnOpponentLeft()
        {
            this.JC();
            this.effects.NB();
        }

        private void OnOpponentWaiting()
        {
            this.KC();
        }

        private void OnOpponentReturned()
        {
            this.LC();
            this.effects.OB();
        }
    }
}
