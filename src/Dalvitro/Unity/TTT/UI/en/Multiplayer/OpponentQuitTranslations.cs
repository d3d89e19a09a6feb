/*
 * Implements IOpponentQuitTranslations by wrapping one key from
 * Dalvitro.Unity.TTT.Translations.Text in a new LocalText on every property read, so nothing is
 * cached.
 */
using Dalvitro.Unity.TTT.UI.Translations;

namespace Dalvitro.Unity.TTT.UI.en.Multiplayer
{
    public class OpponentQuitTranslations : UI.Translations.Screens.Multiplayer.IOpponentQuitTranslations
    {
        public UI.Translations.LocalText Body { get { return new UI.Translations.LocalText(Dalvitro.Unity.TTT.Translations.Text.OpponentQuit_Body); } }
        /// <summary>
        /// Reads the _continue key, not an OpponentQuit_-prefixed one like Body and Title.
        /// </summary>
        public UI.Translations.LocalText Continue { get { return new UI.Translations.LocalText(Dalvitro.Unity.TTT.Translations.Text._continue); } }
        public UI.Translations.LocalText Title { get { return new UI.Translations.LocalText(Dalvitro.Unity.TTT.Translations.Text.OpponentQuit_Title); } }
    }
}
