/*
 * Shows a forfeit title on the match results screen. Create keeps the translations, and RenderTo
 * reads the forfeit text from them and adds a single label to the given parent widget. Apart from
 * that text it matches the disqualification result.
 */
namespace Dalvitro.Unity.TTT.UI.Multiplayer.MatchResults.EventSpecificResults
{
    using System;
    using Dalvitro.Unity;
    using Widgets;
    using Translations.Screens.Multiplayer;
    using Dalvitro.Unity.TTT.Multiplayer.Interfaces;

    /// <summary>
    /// Draws the forfeit title as one silver label.
    /// </summary>
    public class ForfeitedResult : IEventSpecificResult, IDisposable
    {
        private readonly IMultiplayerMatchResultsTranslations translations;


        /// <summary>
        /// The private constructor makes this factory the only entry point.
        /// </summary>
        public static ForfeitedResult Create(IMultiplayerMatchResultsTranslations translations)
        {
            return new ForfeitedResult(translations);
        }


        private ForfeitedResult(IMultiplayerMatchResultsTranslations translations)
        {
            this.translations = translations;
        }



        /// <summary>
        /// The text is read from the translations on each call, not stored when the instance is
        /// built.
        /// </summary>
        public void RenderTo(Dalvitro.Unity.Widgets.IInstance parent)
        {
            // Uses the same layout as the disqualification title, with only the text different.
            Label.Create(
                translations.Forfeit.Text, translations.Forfeit.Text, Styles.TitleSilver, null, (SX)90f, parent, new SPoint(192, 70), null, 2 + Label.AddZIndexDebugValue(0.1f),
                null, null, null, (SX)300f, null,
                TextAnchor2.MiddleCenter, TextAlignment2.Center, TextOverflowX.Visible,
                null, null, null, (SX)4f
            );
        }

        /// <summary>
        /// Nothing to release, as no created widget or other resource is held.
        /// </summary>
        public void Dispose() {}
    }
}
