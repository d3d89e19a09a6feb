/*
 * Supplies game-service labels. Most getters wrap a Text member. The three marked DoNotTranslate
 * instead pass a fixed English literal straight to LocalText, so their wording can only be changed
 * here in code.
 */
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.Translations;

namespace Dalvitro.Unity.TTT.UI.en
{
	public class GameServiceTranslations : UI.Translations.Screens.Widget.IGameServiceTranslations
	{
		public LocalText AreYouSignedInToGameCenter { get { return new LocalText (Text.GameService_AreYouSignedInToGameCenter); } }

		[DoNotTranslate]
		public LocalText EvaluationVersion { get { return new LocalText ("Evaluation Version"); } }

		[DoNotTranslate]
		public LocalText GameCenter { get { return new LocalText ("Game Center"); } }

		public LocalText GameServicePlay { get { return new LocalText (Text.Game_Service_Play); } }

		public LocalText SignIn { get { return new LocalText (Text.GameService_SignIn); } }

		/// <summary>
		/// Uses the same sign_out key as the menu view's SignOut, so the two sign-out labels always
		/// match.
		/// </summary>
		public LocalText SignOut { get { return new LocalText (Text.sign_out); } }

		/// <summary>
		/// The \r\n inside the literal splits the message over two lines wherever the text is shown
		/// as is.
		/// </summary>
		[DoNotTranslate]
		public LocalText SorryButOnlineMultiplayerIsUnavailable { get { return new LocalText ("Sorry but online multiplayer\r\nis unavailable with this version"); } }

		public LocalText UpgradeRequired { get { return new LocalText (Text.GameService_UpgradeRequired); } }

		public LocalText YouNeedToUpgradeYourGooglePlay { get { return new LocalText (Text.GameService_YouNeedToUpgradeYourGooglePlay); } }

		public LocalText YoureNotSignedIn { get { return new LocalText (Text.GameService_YoureNotSignedIn); } }
	}
}
