/*
 * Runs a quick game against an NLB opponent, wiring an SKB match to handlers for quit, replay,
 * restart, win, loss and exit. The DVD constructor resumes a saved match through JG. The
 * settings-only constructor builds no match, so LC must run, starting one with JE, before KC can
 * snapshot it. Replay and restart first open a confirmation box and then act on the match after a
 * 0.6 s delay. Dispose releases the tracking handles, match, boxes and board once, and afterwards
 * KC returns null.
 */
using System;
using Dalvitro.Unity.TTT.DTO;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class JBD : LAC, IDisposable
    {
        private readonly NLB _opponent;
        private readonly GZB _settings;
        private AHB _sessionTracking;
        private AHB _screenTracking;
        private AHB _levelTracking;
        private bool _disposed;
        private SKB _match;
        private JMD _restartBox;
        private JMD _quitBox;
        private VCB _board;
        private AHB _modeTracking;

        /// <summary>
        /// The private constructor runs first, so _opponent exists before it is handed to SKB.
        /// Settings come from state.AB.AB, and the same state.AB is then restored into the match.
        /// </summary>
        public JBD(DVD state)
            : this()
        {
            StartTracking();

            RGB.OGB.EGB.EB();

            _settings = new GZB(POB.WB, AMB.CB(), state.AB.AB, true);
            VHB.GB.FB.HB();

            _board = new VCB(_settings.UB);

            _match = new SKB(
                _settings,
                _opponent,
                OnQuitRequested,
                OnReplayRequested,
                OnRestartRequested,
                OnWon,
                OnLost,
                ExitToMenu);
            _match.JG(state.AB);
        }

        /// <summary>
        /// Only stores the settings. _board and _match stay null until LC runs.
        /// </summary>
        public JBD(GZB settings)
            : this()
        {
            _settings = settings;
        }

        private JBD()
        {
            _opponent = new NLB();
        }

        /// <summary>
        /// The _disposed flag makes repeated calls do nothing. UJ.AB is also given fields that may
        /// still be null, such as boxes that were never opened.
        /// </summary>
        public void Dispose()
        {
            if (_disposed)
            {
                return;
            }

            _disposed = true;
            UJ.AB(_sessionTracking);
            UJ.AB(_screenTracking);
            UJ.AB(_levelTracking);
            UJ.AB(_modeTracking);
            UJ.AB(_match);
            UJ.AB(_quitBox);
            UJ.AB(_restartBox);
            UJ.AB(_board);
        }

        /// <summary>
        /// After disposal this returns null. Otherwise it wraps the match's HE snapshot in a DVD
        /// inside a new HUD.
        /// </summary>
        public HUD KC()
        {
            if (_disposed)
            {
                return null;
            }

            HUD result = new HUD();
            result.AB = new DVD
            {
                AB = _match.HE(),
            };
            return result;
        }

        /// <summary>
        /// Starts a fresh match. It resets POB.WB.WB to 0 and disposes the old board before
        /// building a new one from _settings.UB. JE begins play instead of restoring state.
        /// </summary>
        public void LC()
        {
            StartTracking();

            RGB.OGB.EGB.HB();
            VHB.GB.FB.HB();

            POB.WB.WB = 0;

            UJ.AB(_board);
            _board = new VCB(_settings.UB);

            _match = new SKB(
                _settings,
                _opponent,
                OnQuitRequested,
                OnReplayRequested,
                OnRestartRequested,
                OnWon,
                OnLost,
                ExitToMenu);
            _match.JE();
        }

        private void ExitToMenu()
        {
            BD.YC.HB();
            JCD.MP = new GIB();
            AKD.AB(FMC.BB, null, 1.1f);
        }

        /// <summary>
        /// OnLost passes 0 to EGB.AB, where OnWon passes 1.
        /// </summary>
        private void OnLost(ZID result)
        {
            VHB.GB.FB.DB();
            RGB.OGB.EGB.AB(0);
        }

        private void OnWon(ZID result)
        {
            VHB.GB.FB.FB();
            RGB.OGB.EGB.AB(1);
        }

        /// <summary>
        /// Resets POB.WB.WB to 0, then after 0.6 s calls TG with the side and the same opponent
        /// instance.
        /// </summary>
        private void Restart(UY side)
        {
            BD.YC.HB();
            RGB.OGB.EGB.FB();
            POB.WB.WB = 0;

            NJ.AB(0.6f).BB(() => _match.TG(side, _opponent));
        }

        /// <summary>
        /// Confirming calls Quit. Cancelling calls DoNothing, so the box's own handling is all that
        /// happens.
        /// </summary>
        private void OnQuitRequested()
        {
            BD.YC.HB();
            RGB.OGB.EGB.DB();
            VHB.GB.FB.HB();

            _quitBox = JMD.WW(
                "QuitMessageBox",
                "Are you a Quitter?",
                "Are you sure you want to quit?",
                9,
                Quit,
                DoNothing,
                null,
                true,
                false,
                14,
                MMD.CB);
        }

        /// <summary>
        /// Differs from OnRestartRequested only in the action it confirms: Replay (UG) rather than
        /// Restart (TG).
        /// </summary>
        private void OnReplayRequested(UY side)
        {
            BD.YC.HB();
            RGB.OGB.EGB.GB();
            VHB.GB.FB.HB();

            ConfirmRestart(() => Replay(side));
        }

        private void OnRestartRequested(UY side)
        {
            BD.YC.HB();
            RGB.OGB.EGB.GB();
            VHB.GB.FB.HB();

            ConfirmRestart(() => Restart(side));
        }

        /// <summary>
        /// Unlike Restart, it also calls ES.MB.JE().WB(0) before the delayed UG call.
        /// </summary>
        private void Replay(UY side)
        {
            BD.YC.HB();
            RGB.OGB.EGB.FB();
            POB.WB.WB = 0;
            ES.MB.JE().WB(0);

            NJ.AB(0.6f).BB(() => _match.UG(side, _opponent));
        }

        /// <summary>
        /// Leaves through the same scene switch as ExitToMenu: a new GIB in JCD.MP, then AKD.AB
        /// with a 1.1 s value.
        /// </summary>
        private void Quit()
        {
            RGB.OGB.EGB.CB();
            BD.YC.HB();
            ES.MB.JE().WB(0);

            JCD.MP = new GIB();
            AKD.AB(FMC.BB, null, 1.1f);
        }

        /// <summary>
        /// Each call overwrites _restartBox. Cancelling disposes it through CloseRestartBox, while
        /// confirming runs onConfirmed.
        /// </summary>
        private void ConfirmRestart(System.Action onConfirmed)
        {
            _restartBox = JMD.WW(
                "RestartMessageBox",
                "Restart?",
                "Are you sure you want to restart?",
                9,
                onConfirmed,
                CloseRestartBox,
                null,
                true,
                true,
                14,
                MMD.CB);
        }

        /// <summary>
        /// Creates the four tracking handles that Dispose releases. LC calls this again and
        /// replaces the earlier handles.
        /// </summary>
        private void StartTracking()
        {
            _sessionTracking = RGB.QGB.FB("Quick Game");
            _screenTracking = RGB.QGB.GB("Quick Game");
            _levelTracking = RGB.QGB.KB(POB.WB.MC);
            _modeTracking = RGB.QGB.LB(MHB.BB);
        }

        private static void DoNothing()
        {
        }

        private void CloseRestartBox()
        {
            UJ.AB(_restartBox);
        }
    }
}
