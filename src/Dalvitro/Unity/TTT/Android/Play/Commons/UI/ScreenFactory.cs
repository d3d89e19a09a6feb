/*
 * Android Play variant of the UI screen factory. After the base constructor runs, it assigns the
 * Multiplayer and TempWidgets factories, building them from the multiplayer, arena, widget and
 * common translation sets.
 */
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;

namespace Dalvitro.Unity.TTT.Android.Play.Commons.UI
{
    public class ScreenFactory : TTT.UI.ScreenFactory
    {
        public ScreenFactory(ITranslations translations)
            : base(translations)
        {
            Multiplayer = new MultiplayerScreenFactory(translations.Multiplayer, translations.Arena);
            TempWidgets = new TempWidgetFactory(translations.Widget, translations.Common);
        }

        /// <summary>
        /// Adds no members of its own; it forwards both translation sets to the base multiplayer
        /// factory.
        /// </summary>
        protected class MultiplayerScreenFactory : TTT.UI.ScreenFactory.MultiplayerScreenFactory
        {
            public MultiplayerScreenFactory(IMultiplayerTranslations translations,
                IArenaTranslations arenaTranslations)
                : base(translations, arenaTranslations)
            {
            }
        }
    }
}
