/*
 * Offline implementation of the game service and online matchmaking. Every authentication, login
 * and display request completes at once by calling its callback. Scores go to a NullReport that
 * discards them, and online play is always refused. Workbench text still wires up the awards
 * callback and drops the native one. Matchmaking returns a NullMatchMaker, which only logs.
 */
using System;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Views.Career;

namespace Dalvitro.Unity.TTT.Interfaces.GameServices
{
    public class NullGameService : IGameService, IOnlineMatchMaker
    {
        public NullGameService()
        {
            Report = new NullReport();
            Name = "NullGameService";
        }

        #region Implementation of IDisposable
        public void Dispose()
        {
        }
        #endregion

        #region Implementation of IGameServiceInfo
        public bool HasLoginDialogPending
        {
            get { return false; }
        }

        public string Name { get; private set; }
        public IReport Report { get; private set; }
        #endregion

        #region Implementation of IGameService
        public void Authenticate(Action onComplete)
        {
            // Callbacks run synchronously inside the call, so callers see completion before the
            // method returns; a null onComplete throws NullReferenceException.
            onComplete();
        }

        public void DisplayForAchievementWon(System.Action onComplete)
        {
            onComplete();
        }

        public void DisplayForBinder(Action onComplete)
        {
            onComplete();
        }

        public void DisplayForArcade(Action onComplete)
        {
            onComplete();
        }

        public void DisplayForWorkbench(Action onComplete)
        {
            onComplete();
        }
		
		public void DisplayLoginDialog(Action onComplete)
		{
            onComplete();
		}

        public IWorkbenchText GetWorkbenchText(Action showAwards, Action showNative)
        {
            return new WorkbenchText(showAwards);
        }

        /// <summary>
        /// None of the callbacks is stored or invoked, so callers waiting on onSuccess, onCancel,
        /// onError or onInviteExpired are never notified.
        /// </summary>
        public IMatchMaker GetMatchMaker(Action<INetwork> onSuccess, Action onCancel, Action onError, Action onInviteExpired = null)
        {
            return new NullMatchMaker();
        }

        public bool ShouldDisplaySignOutButton
        {
            get { return false; }
        }

        public void SignOut() { }
        #endregion

        /// <summary>
        /// Always takes the canNotPlay branch, synchronously.
        /// </summary>
        public void CanPlayOnlineMultiplayer(System.Action canPlay, System.Action canNotPlay)
        {
            canNotPlay();
        }
    }
}
