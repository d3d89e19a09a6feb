/*
 * Shows a disqualification title on the match results screen. Create stores the given
 * translations, and RenderTo reads the disqualification text from them and adds one label under
 * the parent widget it is passed. The instance keeps no state beyond that translations reference.
 */
namespace Dalvitro.Unity.TTT.UI.Multiplayer.MatchResults.EventSpecificResults
{
    using System;
    using Dalvitro.Unity;
    using Widgets;
    using Translations.Screens.Multiplayer;
    using Dalvitro.Unity.TTT.Multiplayer.Interfaces;

    /// <summary>
    /// Draws the disqualification title as one silver label.
    /// </summary>
    public class DisqualifiedResult : IEventSpecificResult, IDisposable
    {
        private readonly IMultiplayerMatchResultsTranslations translations;


        /// <summary>
        /// Create is the only way to build an instance, because the constructor is private.
        /// </summary>
        public static DisqualifiedResult Create(IMultiplayerMatchResultsTranslations translations)
        {
            return new DisqualifiedResult(translations);
        }


        private DisqualifiedResult(IMultiplayerMatchResultsTranslations translations)
        {
            this.translations = translations;
        }



        /// <summary>
        /// The label returned by Label.Create is discarded, so this class never holds the widgets
        /// it makes.
        /// </summary>
        public void RenderTo(Dalvitro.Unity.Widgets.IInstance parent)
        {
            // The translated text is given twice, as both the first and second argument.
            Label.Create(
                translations.Disqualification.Text, translations.Disqualification.Text, Styles.TitleSilver, null, (SX)90f, parent, new SPoint(192, 70), null, 2 + Label.AddZIndexDebugValue(0.1f),
                null, null, null, (SX)300f, null,
                TextAnchor2.MiddleCenter, TextAlignment2.Center, TextOverflowX.Visible,
                null, null, null, (SX)4f
            );
        }

        /// <summary>
        /// Empty because the class holds nothing of its own that needs releasing.
        /// </summary>
        public void Dispose() {}
    }
}
