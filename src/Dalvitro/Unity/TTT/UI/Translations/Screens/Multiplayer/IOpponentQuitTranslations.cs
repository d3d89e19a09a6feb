
/*
 * LocalText title, body and Continue label for the notice that the opponent quit.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer {
    //Key (OpponentQuitMessageTranslatable) 
    //Maps To (I18N/OpponentQuitMessageTranslatable)
    public interface IOpponentQuitTranslations {
        LocalText Body { get; }
        LocalText Continue { get; }
        LocalText Title { get; }
    }
}
