/*
 * Runs a round for two players. It wraps both WDD handlers in a KED, creates an MDD for the two
 * ids, and wires the MDD events to presenter calls, broadcasts to the players and this class's own
 * events. Public methods and player load callbacks send SXC commands to the MDD through Dispatch.
 * Some of these commands are made directly, others by the GED factory. m_CurrentPlayer starts as
 * the first player and follows the AF event. The factory reads PG and MG through lambdas, so it
 * gets their values at each use rather than at construction.
 */
using System;

using Dalvitro.Unity.TTT.Logic;
using Dalvitro.Unity.TTT.Logic.BE;
using Dalvitro.Unity.TTT.ZC;
using Lanrimex.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class RoundFlowController : IDisposable
    {
        private readonly RME m_Presenter;
        private readonly GED m_CommandFactory;
        private readonly KED m_Players;
        private readonly MDD m_RoundLogic;

        private OCD m_CurrentPlayer;

        public event Action<OCD, JHB> BC = delegate { };
        public event Action CC = delegate { };
        public event Action<OCD> DC = delegate { };
        public event Action EC = delegate { };
        public event Action FC = delegate { };
        public event Action GC = delegate { };
        public event Action HC = delegate { };
        public event Action IC = delegate { };
        public event Action JC = delegate { };
        public event Action KC = delegate { };
        public event Action LC = delegate { };

        public RoundFlowController(byte firstPlayerId, byte secondPlayerId, WDD firstPlayer, WDD secondPlayer)
        {
            OCD first = firstPlayer.FD;
            OCD second = secondPlayer.FD;
            m_CurrentPlayer = first;
            m_Presenter = new RME();
            m_RoundLogic = new MDD(firstPlayerId, secondPlayerId);
            m_Players = new KED(firstPlayer, secondPlayer);

            // Players are indexed 1 and 2. Handlers run in the order added, so for player 1,
            // OnFirstPlayerLoaded runs before OnPlayerLoaded.
            m_Players[1].HD += state => OnFirstPlayerLoaded();
            m_Players[1].HD += state => OnPlayerLoaded(m_Players[1].FD);
            m_Players[2].HD += state => OnSecondPlayerLoaded();
            m_Players[2].HD += state => OnPlayerLoaded(m_Players[2].FD);

            // QG and UG run before any handler below is attached, so an event raised during these
            // two calls is not handled here.
            m_RoundLogic.QG(first, second);
            m_RoundLogic.UG(m_CurrentPlayer);
            m_RoundLogic.YE += OnRoundStarted;
            m_RoundLogic.AF += OnTurnChanged;
            m_RoundLogic.CF += player => m_Presenter.DB(player);
            m_RoundLogic.DF += () => m_Presenter.EB(m_RoundLogic.OG);
            m_RoundLogic.FF += OnPlayerChosen;
            m_RoundLogic.GF += player => m_Presenter.FB(player);
            m_RoundLogic.KF += OnPlayStarted;
            m_RoundLogic.MF += OnPlayFinished;
            m_RoundLogic.NF += OnRoundFinished;
            m_RoundLogic.OF += OnResultShown;
            m_RoundLogic.PF += OnResultClosed;
            m_RoundLogic.VF += m_Presenter.JB;
            m_RoundLogic.WF += m_Presenter.KB;
            m_RoundLogic.ZF += OnPoint;
            m_RoundLogic.AG += OnIgnoredPoint;
            m_RoundLogic.CG += OnReplayPoint;
            m_RoundLogic.EG += OnMatchFinished;
            m_RoundLogic.HG += OnReset;
            m_RoundLogic.IG += OnReplay;
            m_RoundLogic.JG += () => m_Presenter.PB(m_RoundLogic.OG);

            // The factory gets both players and reads PG and MG through lambdas at each use.
            m_CommandFactory = new GED(first, second, () => m_RoundLogic.PG, () => m_RoundLogic.MG);
        }

        public void MC()
        {
            m_Players.EB(new PFD(), 0f);
        }

        public void NC(HED request)
        {
            Dispatch(m_CommandFactory.GB(request));
        }

        public void OC()
        {
            Dispatch(new MGD());
        }

        public void Dispose()
        {
            // IJ.AB receives only the presenter, cast to IDisposable.
            IJ.AB((IDisposable) m_Presenter);
        }

        public void PC()
        {
            m_Players.FB();
            Dispatch(new TXC());
        }

        public void QC()
        {
            // QC dispatches LFD before ZFD. RC and SC dispatch ZFD alone.
            Dispatch(new LFD());
            Dispatch(new ZFD());
        }

        public void RC()
        {
            Dispatch(new ZFD());
        }

        public void SC()
        {
            Dispatch(new ZFD());
        }

        public void TC()
        {
            m_Players.HB();
            Dispatch(new UXC());
        }

        public void UC()
        {
            m_Players.IB();
        }

        public void VC()
        {
            // Passes IFD, the current player and EFD to the player collection's EB.
            m_Players.EB(new IFD(), m_CurrentPlayer, new EFD());
        }

        public void WC(FGD playerState)
        {
            m_Players.JB((CGD) playerState);
        }

        public void XC()
        {
            m_RoundLogic.VG();
        }

        /// <summary>
        /// Raises BC with this player's game state, then dispatches the factory's command for the
        /// player, then sends SFD to that player.
        /// </summary>
        private void OnPlayerLoaded(OCD player)
        {
            JHB gameState = m_Players[player].GD;
            BC.Invoke(player, gameState);
            SXC command = m_CommandFactory.FB(player);
            Dispatch(command);
            m_Players.EB(new SFD(), player);
        }

        private void OnFirstPlayerLoaded()
        {
            m_Presenter.BB();
            CC.Invoke();
        }

        private void OnSecondPlayerLoaded()
        {
            m_Presenter.CB();
        }

        private void Dispatch(SXC command)
        {
            m_RoundLogic.RG(command);
        }

        private void OnRoundStarted(OCD player)
        {
            m_Players.EB(new TFD(), 0f);
        }

        private void OnTurnChanged(OCD player)
        {
            // The outgoing player gets EFD before m_CurrentPlayer moves on. For example, a change
            // from the first to the second player sends EFD to the first.
            m_Players[m_CurrentPlayer].JD(new EFD());
            m_CurrentPlayer = player;
        }

        private void OnPlayerChosen(OCD player)
        {
            DC.Invoke(player);
        }

        private void OnPlayStarted(OCD player)
        {
            EC.Invoke();
            m_Presenter.GB();
        }

        private void OnPlayFinished(OCD player)
        {
            m_Players.EB(new UFD(), 0f);
        }

        /// <summary>
        /// Factory HB runs before VFD is broadcast and FC is raised.
        /// </summary>
        private void OnRoundFinished(OCD player)
        {
            m_CommandFactory.HB();
            m_Players.EB(new VFD(), 0f);
            FC.Invoke();
        }

        private void OnResultShown(OCD player)
        {
            m_Presenter.HB();
            m_Players.EB(new WFD(), 0f);
        }

        private void OnResultClosed(OCD player)
        {
            GC.Invoke();
            m_Presenter.IB();
        }

        /// <summary>
        /// OnPoint and OnReplayPoint both broadcast YFD. They differ in the presenter call (LB or
        /// MB), the factory call (IB or JB) and the event raised (HC or IC).
        /// </summary>
        private void OnPoint()
        {
            m_Presenter.LB();
            m_CommandFactory.IB();
            m_Players.EB(new YFD(), 0f);
            HC.Invoke();
        }

        /// <summary>
        /// The AG event is subscribed, but this handler does nothing.
        /// </summary>
        private void OnIgnoredPoint()
        {
        }

        private void OnReplayPoint()
        {
            FL.IB("Replay Point!!!", new object[0]);
            m_Presenter.MB();
            m_CommandFactory.JB();
            m_Players.EB(new YFD(), 0f);
            IC.Invoke();
        }

        private void OnMatchFinished()
        {
            JC.Invoke();
            m_Presenter.NB();
        }

        private void OnReset()
        {
            KC.Invoke();
        }

        private void OnReplay()
        {
            LC.Invoke();
            m_Presenter.OB();
        }
    }
}
