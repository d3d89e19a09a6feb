/*
 * Supplies English strings for the game service's lost connection notice, and shares the
 * local-only body and continue entries with LostConnectionTranslations.
 */
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer;
using Dalvitro.Unity.TTT.Translations;

namespace Dalvitro.Unity.TTT.UI.en.Multiplayer
{
    public class LostConnectionGameCenterTranslations : ILostConnectionGameCenterTranslations
    {
        public LocalText Body => new LocalText(Text.LostConnectionGameCenter_Body);
        public LocalText BodyLocal => new LocalText(Text.LostConnection_Body_LocalOnly);
        public LocalText Continue => new LocalText(Text._continue);

        /// <summary>
        /// Title is a literal string rather than a Text entry and carries DoNotTranslate, so the
        /// braced token stays in the text as written.
        /// </summary>
        [DoNotTranslate]
        public LocalText Title => new LocalText(
            "{{GameService}}"
        );
    }
}
