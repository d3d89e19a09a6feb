/*
 * Supplies English labels for choosing local or online multiplayer plus the screen footer, and
 * builds a new LocalText for each property every time it is read.
 */
using Dalvitro.Unity.TTT.UI.Multiplayer;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer;
using Dalvitro.Unity.TTT.Translations;

namespace Dalvitro.Unity.TTT.UI.en.Multiplayer
{
    public class ModeSelectTranslations : IModeSelectTranslations
    {
        public LocalText Footer => new LocalText(Text.ModeSelect_Footer);
        public LocalText Local => new LocalText(Text.ModeSelect_Local);
        public LocalText Online => new LocalText(Text.ModeSelect_Online);
    }
}
