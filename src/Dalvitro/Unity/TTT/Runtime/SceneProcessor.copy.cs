/*
 * Owns the client scene states and switches between them. The constructor stores the session, its
 * messenger, the context and the services before creating the idle, start and serving states,
 * because each SceneState reads these from this owner when it is built. VB exits the current state
 * and enters the next one: OB moves to the serving state and NB to the start state. The current
 * state begins as idle without its JB being called.
 */
using UnityEngine;
using System;
using Dalvitro.Unity.TTT.Multiplayer;

namespace Dalvitro.Unity.TTT.Runtime
{
    [Lanrimex.Core.Diagnostics.Logger(Lanrimex.Core.Diagnostics.LogLevels.Debug, "/logs/miniGameView.log", false, "")]
    public sealed class SceneProcessor : AIF, IDisposable, BIF, CIF
    {
        private readonly TC _handle;
        private EHF _current;
        private FDG _published;
        private REB _context;
        private ServingSceneState _servingScene;
        private XIB _messenger;
        private PHB _session;
        private VIF _screens;
        private SEB _services;
        private StartSceneState _startScene;

        public SceneProcessor(RHB session, REB context, SEB services)
        {
            KB = session;
            // TB is the session's OB, the same messenger SceneState takes from KB.OB.
            TB = session.OB;
            QB = context;
            RB = services;
            _current = new IdleSceneState(this, this);
            UB = new StartSceneState(this, this);
            SB = new ServingSceneState(this, this);
        }

        public FDG PB
        {
            get { return _published; }
            private set { _published = value; }
        }

        public REB QB
        {
            get { return _context; }
            private set { _context = value; }
        }

        public ServingSceneState SB
        {
            get { return _servingScene; }
            private set { _servingScene = value; }
        }

        public XIB TB
        {
            get { return _messenger; }
            private set { _messenger = value; }
        }

        public PHB KB
        {
            get { return _session; }
            private set { _session = value; }
        }

        public VIF LB
        {
            get { return _screens; }
            // The only public setter. Screens are assigned after construction and must be in place
            // before ServingSceneState is entered, because its OnEnter reads them.
            set { _screens = value; }
        }

        public void MB<A>(A message) where A : class, AD
        {
            ZC.YC.OC<A>(message);
        }

        public SEB RB
        {
            get { return _services; }
            private set { _services = value; }
        }

        public StartSceneState UB
        {
            get { return _startScene; }
            private set { _startScene = value; }
        }

        public void Dispose()
        {
        }

        public void VB(EHF next)
        {
            // The outgoing state's exit runs before the switch and JB on the new state after it;
            // VB does not check whether next is already current.
            _current.KB();
            _current = next;
            _current.JB();
        }

        public void OB()
        {
            this.VB(SB);
        }

        public void NB()
        {
            this.VB(UB);
        }
    }
}
