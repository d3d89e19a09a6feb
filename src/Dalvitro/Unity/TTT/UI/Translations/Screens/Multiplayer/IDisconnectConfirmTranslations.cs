
/*
 * LocalText title, body, and Yes and No choices for the confirmation before disconnecting from a
 * multiplayer game.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer {
    //Key (IDisconnectConfirmTranslatable) 

    //Maps To (I18N/IDisconnectConfirmTranslatable)
    public interface IDisconnectConfirmTranslations {
        LocalText Body { get; }
        LocalText Yes { get; }
        LocalText No { get; }
        LocalText Title { get; }
    }
}
