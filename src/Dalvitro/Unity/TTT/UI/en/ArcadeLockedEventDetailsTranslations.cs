/*
 * Supplies the English body, button and locked label for the locked arcade event details screen,
 * each as a new LocalText per read.
 */
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;

namespace Dalvitro.Unity.TTT.UI.en {

    public class ArcadeLockedEventDetailsTranslations : IArcadeLockedEventDetailsTranslations {

        public LocalText Body => new LocalText(Text.ArcadeLockedEventDetails_Body);
        /// <summary>
        /// Continue reads the unprefixed Text._continue member, unlike Body and Locked, which use
        /// ArcadeLockedEventDetails_ entries.
        /// </summary>
        public LocalText Continue => new LocalText(Text._continue);
        public LocalText Locked => new LocalText(Text.ArcadeLockedEventDetails_Locked);
    }



}
