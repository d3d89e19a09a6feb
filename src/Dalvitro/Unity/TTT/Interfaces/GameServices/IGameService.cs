/*
 * Game-service facade that also supplies online match makers. It covers authentication, the login
 * dialog and sign-out, native displays for achievements, arcade, binder and workbench, reporting
 * through Report, and an online-multiplayer check. Most operations signal completion through
 * callbacks rather than return values.
 */
namespace Dalvitro.Unity.TTT.Interfaces.GameServices
{
    /// <summary>
    /// Provides a simplifying Facade-pattern interface to using the game services
    /// interface provided by Google and Apple.
    /// </summary>
    public interface IGameService : IOnlineMatchMaker, System.IDisposable
    {
        bool HasLoginDialogPending { get; }

        string Name { get; }

        IReport Report { get; }

        void Authenticate(System.Action onComplete);

        void DisplayForAchievementWon(System.Action onComplete);

        void DisplayForArcade(System.Action onComplete);

        void DisplayForBinder(System.Action onComplete);

        void DisplayForWorkbench(System.Action onComplete);

        void DisplayLoginDialog(System.Action onComplete);

        IWorkbenchText GetWorkbenchText(System.Action showAwards, System.Action showNative);

        bool ShouldDisplaySignOutButton { get; }

        void SignOut();
        /// <summary>
        /// Answers by invoking one of two callbacks instead of returning a bool, so the check can
        /// finish later.
        /// </summary>
        void CanPlayOnlineMultiplayer(System.Action canPlay, System.Action canNotPlay);
    }
}
