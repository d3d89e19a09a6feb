/*
 * Provides English text for the slow-down screen through ISlowDownTranslations: a title plus
 * separate national and international binder strings. Each is built fresh from a SlowDown_ Text
 * key on every read.
 */
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.Translations;

namespace Dalvitro.Unity.TTT.UI.en
{
    public class SlowDownTranslations : ISlowDownTranslations
    {
        public LocalText InternationalBinder
        {
            get { return new LocalText(Text.SlowDown_InternationalBinder); }
        }

        public LocalText NationalBinder
        {
            get { return new LocalText(Text.SlowDown_NationalBinder); }
        }

        public LocalText Title
        {
            get { return new LocalText(Text.SlowDown_Title); }
        }
    }
}
