/*
 * Extends the UI screen factory so that its multiplayer part builds the online lobby on
 * AndroidMultiplayer. After the base constructor runs, the constructor replaces the Multiplayer
 * and TempWidgets factories and hands the multiplayer sub-translations down. CreateOnlineLobby
 * passes the pairing and abort callbacks to AndroidMultiplayer, creates a new MultiplayerSession
 * for the local player, and returns a MultiplayerMenu that ties the two together.
 */
using Dalvitro.Unity.TTT.UI;

using Dalvitro.Unity.TTT.UI.en;
using Dalvitro.Unity.TTT.Multiplayer;
using Dalvitro.Unity.TTT.Android.Play;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class AndroidScreenFactory : Dalvitro.Unity.TTT.UI.ScreenFactory
    {
        public AndroidScreenFactory(BaseTranslations translations)
            : base(translations)
        {
            Multiplayer = new MultiplayerScreenFactory(translations.Multiplayer);
            TempWidgets = new Dalvitro.Unity.TTT.UI.ScreenFactory.TempWidgetFactory();
        }

        protected sealed class MultiplayerScreenFactory : Dalvitro.Unity.TTT.UI.ScreenFactory.MultiplayerScreenFactory
        {
            public MultiplayerScreenFactory (MultiplayerTranslations translations)
                    : base (translations)
                {}

            public override IOnlineLobby CreateOnlineLobby(BackButton backButton, IPlayer player1,
                IPlayerCard playerCard, System.Action onDiscoveryAborted, System.Action<HostConnection> onPairedAsHost,
                System.Action<GuestConnection> onPairedAsGuest, MatchMaker matchMaker)
            {
                var multiplayer = AndroidMultiplayer.Create(player1, onDiscoveryAborted, onPairedAsHost, onPairedAsGuest);

                var multiplayerSession = new MultiplayerSession(player1);

                // The MultiplayerMenu constructor sets itself as the multiplayer object's
                // LobbyView, so the returned menu receives that object's lobby callbacks.
                return new MultiplayerMenu(multiplayerSession, multiplayer, translations.Lobby, backButton, playerCard);
            }
        }
    }
}
