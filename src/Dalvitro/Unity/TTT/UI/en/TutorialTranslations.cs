/*
 * English strings for the tutorial: screen instructions, feedback lines and prompts, each read
 * wrapping a Text key in a new LocalText. Most use Tutorial_ keys, but three feedback lines borrow
 * in-game notification keys, so their wording is shared with match notifications.
 */
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;

namespace Dalvitro.Unity.TTT.UI.en
{
    public class TutorialTranslations : ITutorialTranslations
    {
        #region Public Properties

        public LocalText AdvancedServeScreenInstruction => new LocalText(Text.Tutorial_AdvancedServeScreenInstruction);
        public LocalText ALittleMoreSpinPlease => new LocalText(Text.Tutorial_ALittleMoreSpinPlease);
        public LocalText DoubleTapBelowTheTable => new LocalText(Text.Tutorial_DoubleTapBelowTheTable);
        /// <summary>
        /// Property name and key differ: Excellent shows the Fantastic01 notification text, so
        /// editing that notification also changes this tutorial line.
        /// </summary>
        public LocalText Excellent => new LocalText(Text.InGameNotifications_Fantastic01);
        public LocalText GoodTossBadTiming => new LocalText(Text.Tutorial_GoodTossBadTiming);
        public LocalText HelloThere => new LocalText(Text.Tutorial_HelloThere);
        /// <summary>
        /// Impressive and LovelyStuff likewise reuse the Good07 and Good08 notification keys rather
        /// than tutorial-specific ones.
        /// </summary>
        public LocalText Impressive => new LocalText(Text.InGameNotifications_Good07);
        public LocalText LovelyStuff => new LocalText(Text.InGameNotifications_Good08);
        public LocalText MoreSpinNeeded => new LocalText(Text.Tutorial_MoreSpinNeeded);
        public LocalText NameEntryScreen => new LocalText(Text.Tutorial_NameEntryScreen);
        public LocalText Nearly => new LocalText(Text.Tutorial_Nearly);
        public LocalText NiceSpin => new LocalText(Text.Tutorial_NiceSpin);
        public LocalText OneMoreTry => new LocalText(Text.Tutorial_OneMoreTry);
        public LocalText ReturnsScreenInstruction => new LocalText(Text.Tutorial_ReturnsScreenInstruction);
        public LocalText ServeScreenInstruction => new LocalText(Text.Tutorial_ServeScreenInstruction);
        public LocalText ShowMeOneMore => new LocalText(Text.Tutorial_ShowMeOneMore);
        public LocalText Skip => new LocalText(Text.Tutorial_Skip);
        public LocalText SoClose => new LocalText(Text.Tutorial_SoClose);
        public LocalText SpinScreenInstruction => new LocalText(Text.Tutorial_SpinScreenInstruction);
        public LocalText ThatsTheOne => new LocalText(Text.Tutorial_ThatsTheOne);
        public LocalText TryAgain => new LocalText(Text.Tutorial_TryAgain);
        /// <summary>
        /// WellDonePlayer keeps the Tutorial_ prefix, unlike the three borrowed praise lines above.
        /// </summary>
        public LocalText WellDonePlayer => new LocalText(Text.Tutorial_WellDonePlayer);
        public LocalText WhatWasThat => new LocalText(Text.Tutorial_WhatWasThat);

        #endregion
    }
}
