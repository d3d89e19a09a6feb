/*
 * Supplies English overlay message texts, with each getter wrapping a Text key in a new LocalText
 * on every read.
 */
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;

namespace Dalvitro.Unity.TTT.UI.en
{
	public class OverlayMessagesTranslations : IOverlayMessagesTranslations
	{
		#region Interface Implementation
		public LocalText ChangeEnds
		{
			get { return new LocalText(Text.OverlayMessages_ChangeEnds); }
		}

		public LocalText GamePoint
		{
			get { return new LocalText(Text.OverlayMessages_GamePoint); }
		}

		public LocalText MatchPoint
		{
			// MatchPoint reads the shared match_point key, which also backs
			// MatchViewTranslations.MatchPoint; the rest use OverlayMessages_ keys.
			get { return new LocalText(Text.match_point); }
		}

		public LocalText ReplayPoint
		{
			get { return new LocalText(Text.OverlayMessages_ReplayPoint); }
		}

		public LocalText WaitingForPlayerToServe
		{
			// WaitingForPlayerToServe and YouNeedToServe use separate keys.
			get { return new LocalText(Text.OverlayMessages_WaitingForPlayerToServe); }
		}

		public LocalText YouLose
		{
			// YouLose and YouWin have their own keys, separate from the Lose and Won texts of
			// MultiplayerMatchResultsSplashTranslations.
			get { return new LocalText(Text.OverlayMessages_YouLose); }
		}

		public LocalText YouNeedToServe
		{
			get { return new LocalText(Text.OverlayMessages_YouNeedToServe); }
		}

		public LocalText YouWin
		{
			get { return new LocalText(Text.OverlayMessages_YouWin); }
		}
		#endregion
	}
}
