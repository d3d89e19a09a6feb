/*
 * Supplies the English texts for the quick tips widget through IQuickTipsTranslations. It provides
 * a title from Text.quick_tips and eight tips, Tip0 through Tip7, each building a new LocalText
 * from its key on every read.
 */
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Widget;
using Dalvitro.Unity.TTT.Translations;

namespace Dalvitro.Unity.TTT.UI.en
{
    public class QuickTipsTranslations : IQuickTipsTranslations
    {
        public LocalText Title
        {
            get { return new LocalText(Text.quick_tips); }
        }

        /// <summary>
        /// Each tip's number matches its key suffix exactly, so Tip3 reads Text.QuickTips_3; keep
        /// the two in step when renumbering or inserting tips.
        /// </summary>
        public LocalText Tip0
        {
            get { return new LocalText(Text.QuickTips_0); }
        }

        public LocalText Tip1
        {
            get { return new LocalText(Text.QuickTips_1); }
        }

        public LocalText Tip2
        {
            get { return new LocalText(Text.QuickTips_2); }
        }

        public LocalText Tip3
        {
            get { return new LocalText(Text.QuickTips_3); }
        }

        public LocalText Tip4
        {
            get {
                return new LocalText(Text.QuickTips_4); }
        }

        public LocalText Tip5
        {
            get {
                return new LocalText(Text.QuickTips_5); }
        }

        public LocalText Tip6
        {
            get {
                return new LocalText(Text.QuickTips_6); }
        }

        public LocalText Tip7
        {
            get {
                return new LocalText(Text.QuickTips_7); }
        }
    }
}
