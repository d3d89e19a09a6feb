/*
 * Renders the match-aborted message as one centred, wrapped silver title label under a given
 * parent, with text taken from the translations. Instances come only from Create. Dispose releases
 * nothing.
 */
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.MatchResults.EventSpecificResults
{
	public class MatchAbortedResult: IEventSpecificResult
	{
		public static MatchAbortedResult Create(IMultiplayerMatchResultsTranslations translations)
		{
			return new MatchAbortedResult(translations);
		}

		private MatchAbortedResult(IMultiplayerMatchResultsTranslations translations)
		{
			this.translations = translations;
		}

		public void RenderTo(IInstance parent)
		{
			var text = translations.Aborted.Text;

			// The same text is passed as the first two arguments. The label has a fixed width of
			// 325 and sits at (196, 65), and text wraps within that width.
			Label.Create(text, text, Styles.TitleSilver, null,
			             textAnchor: TextAnchor2.MiddleCenter, alignment: TextAlignment2.Center, overflowX: TextOverflowX.Wrapped,
			             width: 325, fontSize: 44, zindex: 2,
			             padding: 10.56f, strokeSize: 2.816f, leading: .84f,
			             parent: parent, position: new SPoint(196, 65));
		}

		public void Dispose()
		{
		}

		private readonly IMultiplayerMatchResultsTranslations translations;
	}
}
