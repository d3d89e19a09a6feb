
/*
 * LocalText lines for the tutorial: a name-entry prompt, a greeting, one instruction per lesson
 * screen (serve, spin, advanced serve, returns), a Skip label, and many short feedback remarks on
 * attempts that succeed, fall short or need more spin.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens {
    //Key (ITutorialTranslatable) 
    //Maps To (I18N/ITutorialTranslatable)
    public interface ITutorialTranslations {
        LocalText SoClose { get; }
        LocalText NameEntryScreen { get; }
        LocalText HelloThere { get; }
        /// <summary>
        /// The four ScreenInstruction entries are interleaved with feedback lines; member order has
        /// no effect on implementers, who must supply every entry.
        /// </summary>
        LocalText ServeScreenInstruction { get; }
        LocalText Excellent { get; }
        LocalText DoubleTapBelowTheTable { get; }
        LocalText ShowMeOneMore { get; }
        LocalText SpinScreenInstruction { get; }
        LocalText LovelyStuff { get; }
        LocalText AdvancedServeScreenInstruction { get; }
        LocalText WellDonePlayer { get; }
        LocalText ReturnsScreenInstruction { get; }
        LocalText MoreSpinNeeded { get; }
        LocalText Impressive { get; }
        LocalText GoodTossBadTiming { get; }
        LocalText WhatWasThat { get; }
        LocalText OneMoreTry { get; }
        LocalText TryAgain { get; }
        LocalText ThatsTheOne { get; }
        LocalText ALittleMoreSpinPlease { get; }
        LocalText Nearly { get; }
        LocalText NiceSpin { get; }
        LocalText Skip { get; }
    }
}
