/*
 * Renders the won-by-default message as one centred, wrapped silver title label under a given
 * parent, with text taken from the translations. Instances are built through Create, and Dispose
 * releases nothing.
 */
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.MatchResults.EventSpecificResults
{
	public class WonByDefaultResult: IEventSpecificResult
	{
		public static WonByDefaultResult Create(IMultiplayerMatchResultsTranslations translations)
		{
			return new WonByDefaultResult(translations);
		}

		private WonByDefaultResult(IMultiplayerMatchResultsTranslations translations)
		{
			this.translations = translations;
		}

		public void RenderTo(IInstance parent)
		{
			var text = translations.WonByDefault.Text;

			// Compared with the aborted message, this label uses width 300 and font size 46 at
			// (192, 66). It adds Label.AddZIndexDebugValue(.1f) to a z-index of 2.
			Label.Create(text, text, Styles.TitleSilver, null,
			             textAnchor: TextAnchor2.MiddleCenter, alignment: TextAlignment2.Center, overflowX: TextOverflowX.Wrapped,
			             width: 300, fontSize: 46, zindex: 2 + Label.AddZIndexDebugValue(.1f),
			             strokeSize: 2.8f,
			             parent: parent, position: new SPoint(192, 66));
		}

		public void Dispose()
		{
		}

		private readonly IMultiplayerMatchResultsTranslations translations;
	}
}
