
/*
 * LocalText title, body, and Yes and No choices for confirming a forfeit in multiplayer.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer {
    //Key (ForfeitConfirmTranslatable) 

    //Maps To (Multiplayer/ForfeitConfirm/ForfeitConfirmTranslatable)
    public interface IForfeitConfirmTranslations {
        LocalText Body { get; }
        LocalText No { get; }
        LocalText Yes { get; }
        LocalText Title { get; }

    }
}
