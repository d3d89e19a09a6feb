
/*
 * LocalText labels for picking a multiplayer mini game: Play and Versus, separate tickers for the
 * guest and the host, the glass table title, and session details.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer
{
    //Key (MiniGameSelectTranslations) 
    //Maps To       (Multiplayer/MiniGameSelect/MiniGameSelectTranslations)
    public interface IMiniGameSelectTranslations

    {

        LocalText Play { get; }

        LocalText TickerGuest { get; }

        LocalText TickerHost { get; }

        LocalText Versus { get; }

        LocalText GlassTableTitle { get; }

        LocalText SessionDetails { get; }
    }
}
