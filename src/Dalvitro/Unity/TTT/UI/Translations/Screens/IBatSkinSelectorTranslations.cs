/*
 * Holds the skin selector's title, tickers, buttons and locked or purchased notices. The locked
 * body comes in two variants, one of them for when no buy option is offered.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens
{
   public interface IBatSkinSelectorTranslations
   {
      LocalText BuyNow { get; }
      LocalText Continue { get; }
      LocalText NewSkin { get; }
      LocalText SkinLockedBody { get; }
      LocalText SkinLockedNoBuyOptionBody { get; }
      LocalText SkinLockedTitle { get; }
      LocalText SkinPurchasedBody { get; }
      LocalText Ticker { get; }
      LocalText TickerInTab { get; }
      LocalText Title { get; }
   }
}
