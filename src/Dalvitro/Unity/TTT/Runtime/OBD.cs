/*
 * Runs a staked event match against an NDB opponent on top of NAC. Entry is allowed while
 * POB.QB.AC is at least the stake, and MC charges it. The state constructor either hands saved
 * state straight to the match (SG plus KD) or builds an LDB board and restores the match through
 * JG. The settings constructor leaves setup to TC. Win and loss handlers run the base-class steps,
 * then store ShowWin or ShowLoss in _onFinished, which OnExit invokes to show the result screen.
 */
using System;
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class OBD : NAC
    {
        private readonly int _stake;
		private NDB _opponent;
        private readonly GZB _settings;
        private VCB _board;
        private SKB _match;
        private System.Action _onFinished;

		/// <summary>
		/// _settings is assigned before CreateMatch because SKB is given it. _stake is set only
		/// after the match exists.
		/// </summary>
		public OBD(NUD state)
			: base(state, true)
		{
            _settings = new GZB(POB.QB, AMB.BB(), state.EB.AB, false);

            CreateMatch();

		    _stake = state.NB;

            // Along this branch no board is created.
            if (state.OB)
            {
                // The saved state goes to SG, and state.BB to the base KD, in place of the JG
                // restore used below.
                _match.SG(state.EB);
                KD(state.BB);
                return;
            }

            _board = new LDB(_settings.UB);

            _match.JG(state.EB);
		}

        /// <summary>
        /// Creates no opponent, match or board. TC builds them when the event starts.
        /// </summary>
        public OBD(YUB side, GZB settings, int stake)
            : base(side, true, null)
        {
            _stake = stake;
            _settings = settings;
		}

	    /// <summary>
	    /// With AC = 50, a stake of 50 passes and a stake of 51 fails.
	    /// </summary>
	    public override bool OC
	    {
            get { return POB.QB.AC >= _stake; }
	    }

	    /// <summary>
	    /// The base step runs before the stake is taken through POB.QB.EC.
	    /// </summary>
	    public override void MC()
	    {
	        base.MC();
            POB.QB.EC(_stake);
	    }

        public override ROB NC(System.Action onDone)
        {
            return new FAC();
        }

        /// <summary>
        /// The stake and the match snapshot are packed first, then the base KC(state) completes the
        /// NUD, which is returned in HUD.BB.
        /// </summary>
        public override HUD KC()
		{
            NUD state = new NUD
            {
                NB = _stake,
                EB = _match.HE(),
            };
			
            KC(state);

			HUD result = new HUD();
			result.BB = state;
			return result;
		}

        public override void PC()
        {
            JMD.NT(
                "NotAllowed",
                "Deadbeat!",
                "You don't have enough reputation to make\nthe entry stake.\n\nWin some more events and come back later.",
                12,
                null,
                null,
                true,
                18);
        }

        /// <summary>
        /// Releases the board, the base-class IB object and the match, in that order.
        /// </summary>
        protected override void RC()
        {
            UJ.AB(_board);
            UJ.AB(IB);
            UJ.AB(_match);
        }

        protected void OnRestartRequested(UY side)
        {
            ConfirmRestart(() => Restart(side));
        }

        /// <summary>
        /// Sets FC from BFD.CC(), LC to true and the YB text before the new board and match are
        /// built, so SKB sees the updated settings. JE then starts play.
        /// </summary>
        protected override void TC()
        {
            _settings.FC = BFD.CC();
            _settings.LC = true;
            _settings.YB = "finish him!";

            UJ.AB(_board);
            _board = new LDB(_settings.UB);

            CreateMatch();
            _match.JE();
        }

        /// <summary>
        /// Replaces the opponent on each call. The delayed Restart and Replay lambdas read the
        /// _match and _opponent fields only when they run.
        /// </summary>
        private void CreateMatch()
        {
            _opponent = new NDB();

            _match = new SKB(
                _settings,
                _opponent,
                ID,
                OnReplayRequested,
                OnRestartRequested,
                OnWon,
                OnLost,
                OnExit);
        }

        /// <summary>
        /// _onFinished is set only by OnWon or OnLost, so the screen shown depends on which of them
        /// ran last.
        /// </summary>
        private void OnExit()
        {
            Dalvitro.Unity.TTT.Runtime.BD.YC.HB();
            HG.BB(_onFinished);
        }

        /// <summary>
        /// After the loss reporting, runs GD, QC and FD in that order, then queues ShowLoss for
        /// exit.
        /// </summary>
        private void OnLost(ZID result)
        {
            RGB.OGB.EGB.BB(HZC.AB);
            RGB.OGB.EGB.AB(0);
            Dalvitro.Unity.TTT.Runtime.BD.YC.HB();

            GD();
            QC();
            FD();

            _onFinished = ShowLoss;
        }

        /// <summary>
        /// Runs MD(1), GD, HD with the result and settings, QC and SC in that order, then queues
        /// ShowWin for exit.
        /// </summary>
        private void OnWon(ZID result)
        {
            RGB.OGB.EGB.BB(HZC.BB);
            RGB.OGB.EGB.AB(1);
            Dalvitro.Unity.TTT.Runtime.BD.YC.HB();

            MD(1);

            GD();
            HD(result, _settings);

            QC();

            SC();

            _onFinished = ShowWin;
        }

        /// <summary>
        /// Restarts through TG after 0.6 s. Nothing here touches the stake.
        /// </summary>
        private void Restart(UY side)
        {
            RGB.OGB.EGB.FB();
            Dalvitro.Unity.TTT.Runtime.BD.YC.HB();
            NJ.AB(0.6f).BB(() => _match.TG(side, _opponent));
        }

        private void OnReplayRequested(UY side)
        {
            ConfirmRestart(() => Replay(side));
        }

        private void Replay(UY side)
        {
            RGB.OGB.EGB.FB();
            Dalvitro.Unity.TTT.Runtime.BD.YC.HB();
            ES.MB.JE().WB(0);

            NJ.AB(0.6f).BB(() => _match.UG(side, _opponent));
        }

        private void ConfirmRestart(System.Action onConfirmed)
        {
            RGB.OGB.EGB.GB();

            // The box is held in the base-class JB, which CloseRestartBox disposes when cancelled.
            JB = JMD.WW(
                "RestartMessageBox",
                "Restart?",
                "You'll restart this match but you\nwon't pay your entry stake again.\n\nAre you sure you want to restart?",
                12,
                onConfirmed,
                CloseRestartBox,
                null,
                true,
                true,
                14,
                MMD.CB);
        }

        /// <summary>
        /// The loss screen gets the stake through RC.
        /// </summary>
        private void ShowLoss()
        {
            GNC screen = GNC.VB(DB, "Big Loser", HZC.AB, false, IUB.IB(false));
            screen.RC(_stake);
            LD(screen);
        }

        /// <summary>
        /// The reward is computed as ED(1, 0). The stake is passed to POB.QB.CC before the win
        /// screen is built and shown with that reward.
        /// </summary>
        private void ShowWin()
        {
            QZB.OZB.FD();

            int reward = ED(1, 0);

            POB.QB.CC(_stake);
            GNC screen = GNC.VB(DB, "Big Winner!", HZC.BB, false, IUB.IB(true));
            screen.UC(reward);
            LD(screen);
        }

        private void CloseRestartBox()
        {
            UJ.AB(JB);
        }
    }
}
