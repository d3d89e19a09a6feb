/*
 * Supplies the labels for a game-service menu view. Each getter returns a new LocalText built from
 * one Text member.
 */
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.Translations;

namespace Dalvitro.Unity.TTT.UI.en
{
	public class GameServiceMenuViewTranslations : UI.Translations.Screens.Widget.IGameServiceMenuViewTranslations
	{
		public LocalText Achievements { get { return new LocalText (Text.GameServiceMenuView_Achievements); } }

		public LocalText Goodbye { get { return new LocalText (Text.GameServiceMenuView_Goodbye); } }

		public LocalText Leaderboards { get { return new LocalText (Text.GameServiceMenuView_Leaderboards); } }

		/// <summary>
		/// SignOut reads the shared sign_out key, which GameServiceTranslations.SignOut also reads,
		/// so editing that text changes both labels.
		/// </summary>
		public LocalText SignOut { get { return new LocalText (Text.sign_out); } }

		public LocalText WelcomePlayer { get { return new LocalText (Text.GameServiceMenuView_WelcomePlayer); } }
	}
}
