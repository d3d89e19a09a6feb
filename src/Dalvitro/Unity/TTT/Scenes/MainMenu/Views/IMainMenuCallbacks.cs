/*
 * Main menu actions a view reports: a click on each menu entry, profile requests, and returns from
 * the profile or from player card awarding. A bool property gates one advert.
 */
namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Views
{
    public interface IMainMenuCallbacks
    {
        bool CanDisplayDartsOfFuryAd { get; }

        void OnArcadeClicked();

        void OnBoostClicked();

        void OnCareerClicked();

        void OnDartsOfFuryClicked();

        void OnMultiplayerClicked();

        void OnOptionsClicked();

        void OnProfileRequested();

        void OnQuickGameClicked();

        void OnReturnFromAwardingPlayerCard();

        void OnReturnFromProfile();
    }
}
