/*
 * Base for a scene that picks a game mode when it starts and releases its sessions when it ends.
 * QJ clears leftover state, then StartScene picks a mode into the static MP, opens an ESB session
 * and a mode session, and registers OnReady with a VU. The mode lives in a static field, so it
 * outlives one scene instance, and SelectMode keeps it if set. KJ closes both sessions. RJ asks
 * the current mode for its DVD, or returns null when no mode is set.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public abstract class DDD : ODB
    {
		private static WBB _currentMode;
        private ESB _sceneSession;
        private CLD _modeSession;

        protected DDD(Func<JD> parentGameSceneScriptableObject) : base(parentGameSceneScriptableObject)
        {
        }

        /// <summary>
        /// The setter is public and the getter private, so outside code can only replace the mode.
        /// Each replacement first passes the old value, null included, to UJ.AB.
        /// </summary>
        public static WBB MP
        {
	        private get => _currentMode;
	        set
	        {
		        UJ.AB(_currentMode);
		        _currentMode = value;
	        }
        }

		protected override void QJ()
        {
            // Restores normal speed in case an earlier scene left Unity's time scale stopped or
            // slowed.
            UnityEngine.Time.timeScale = 1f;
            // Hands any leftover JCD.CB to UJ.AB and clears it before the new mode starts.
            if (JCD.CB != null)
            {
                UJ.AB((IDisposable)JCD.CB);
                JCD.CB = null;
            }
            YED.DC();
            UMC.HB(UMC.EB(MB.NB, AM.ZL.AB));
            StartScene();
        }

        protected override void KJ()
        {
            base.KJ();

            // The null check and reset make a second KJ skip the scene session; _modeSession is
            // not reset here.
            if (_sceneSession != null)
            {
                _sceneSession.DB();
                _sceneSession = null;
            }
            UJ.AB(_modeSession);
        }

        protected override void MJ()
        {
            base.MJ();
            ACB.EB();
        }

        protected override DVD RJ()
        {
            if (_currentMode == null)
            {
                return null;
            }
            return _currentMode.GB();
        }
        
        /// <summary>
        /// Leaves an existing mode as it is, so an earlier assignment such as the LANROTOR in StartScene
        /// wins.
        /// </summary>
        private static void SelectMode()
        {
            if (MP != null)
            {
                return;
            }
            // When ACB.DB is false, TNC is chosen and neither ACB.FB nor ACB.EB is called.
            if (!ACB.DB)
            {
                MP = new TNC();
                return;
            }
            try
            {
                DVD beforeData = ACB.FB();
                // IsEvent switches to scene index 2 instead of picking a mode; ACB.EB below is skipped
                // in that case.
                if (beforeData.IsEvent)
                {
                    UnityEngine.Application.LoadLevel(2);
                    return;
                }
                if (beforeData.IsMainMenu)
                {
                    // Flags are tested in this order and the first true one wins; with both Arcade
                    // and QuickGame set, VIB is chosen.
                    if (beforeData.MainMenu.Arcade)
                    {
                        MP = new VIB();
                    }
                    else if (beforeData.MainMenu.BinderClub)
                    {
                        MP = new ZIB(SZB.AB);
                    }
                    else if (beforeData.MainMenu.BinderNational)
                    {
                        MP = new ZIB(SZB.BB);
                    }
                    else if (beforeData.MainMenu.BinderInternational)
                    {
                        MP = new ZIB(SZB.CB);
                    }
                    else if (beforeData.MainMenu.QuickGame)
                    {
                        MP = new AJB();
                    }
                    else if (beforeData.MainMenu.Workbench)
                    {
                        MP = new XBB();
                    }
                    else
                    {
                        MP = new TNC();
                    }
                }
                else
                {
                    MP = new TNC();
                }
            }
            catch (Exception e)
            {
				LHB.CB(e);
                MP = new TNC();
            }
            ACB.EB();
        }
        private void StartScene()
        {
            // When JPB.XB.PB is false, LANROTOR is set before selection and so overrides it.
            if (!JPB.XB.PB)
            {
                MP = new LANROTOR();
            }
            SelectMode();
            // MP is null here only on the IsEvent path, where a level load was already requested,
            // so no sessions are opened.
            if (MP == null) {
                return;
            }
	        BD.YC.HB();
            _sceneSession = ESB.BB();
            _modeSession = MP.FB();
            VU jma = OD.DB<VU>();
            
            // OnReady is empty, so nothing in this class runs when VU calls back.
            jma.VB(OnReady);
            XLB.JB.OB();
        }

        private static void OnReady() {}
    }
}
