/*
 * Supplies the English labels for the club, national and international binders, each a new
 * LocalText per read from Binder_ Text members.
 */
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;

namespace Dalvitro.Unity.TTT.UI.en {

    public class BinderTranslations : IBinderTranslations {

        public LocalText Club => new LocalText(Text.Binder_Club);
        public LocalText National => new LocalText(Text.Binder_National);
        public LocalText International => new LocalText(Text.Binder_International);
    }

}
