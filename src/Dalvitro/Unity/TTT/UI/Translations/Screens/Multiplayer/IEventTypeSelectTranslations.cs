
/*
 * LocalText labels for choosing a multiplayer event type, Minis or Versus, with separate footers
 * for the guest and the host.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer {
    //Key (EventTypeSelectTranslations) 
    //Maps To       (Multiplayer/EventTypeSelect/EventTypeSelectTranslations)
    public interface IEventTypeSelectTranslations {
        LocalText FooterGuest { get; }
        LocalText FooterHost { get; }
        LocalText Minis { get; }
        LocalText Versus { get; }
    }
}
