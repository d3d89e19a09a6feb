/*
 * Supplies the English strings for the bat skin selector screen by implementing
 * IBatSkinSelectorTranslations. Every property builds a new LocalText from a key in Text on each
 * read, so the class holds no state between calls.
 */
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.Translations;

namespace Dalvitro.Unity.TTT.UI.en
{
    public class BatSkinSelectorTranslations : IBatSkinSelectorTranslations
    {
        public LocalText BuyNow
        {
            get { return new LocalText(Text.BatSkinSelector_BuyNow); }
        }

        public LocalText Continue
        {
            // Continue uses the shared Text._continue key rather than a screen-prefixed one.
            // RandomBoostGiveawayTranslations reads the same key, so editing that entry changes
            // the wording on both screens.
            get { return new LocalText(Text._continue); }
        }

        public LocalText NewSkin
        {
            get { return new LocalText(Text.New_Skin); }
        }

        public LocalText SkinLockedBody
        {
            get { return new LocalText(Text.BatSkinSelector_SkinLockedBody); }
        }

        public LocalText SkinLockedNoBuyOptionBody
        {
            get { return new LocalText(Text.BatSkinSelector_SkinLockedNoBuyOptionBody); }
        }

        public LocalText SkinLockedTitle
        {
            get { return new LocalText(Text.BatSkinSelector_SkinLockedTitle); }
        }

        public LocalText SkinPurchasedBody
        {
            get {
                return new LocalText(Text.BatSkinSelector_SkinPurchasedBody); }
        }

        public LocalText Ticker
        {
            get { return new LocalText(Text.BatSkinSelector_Ticker); }
        }

        public LocalText TickerInTab
        {
            get { return new LocalText(Text.BatSkinSelector_TickerInTab); }
        }

        public LocalText Title
        {
            // Title reuses Text.skins, the same key that ProfileTranslations.Skins returns.
            get { return new LocalText(Text.skins); }
        }
    }
}
