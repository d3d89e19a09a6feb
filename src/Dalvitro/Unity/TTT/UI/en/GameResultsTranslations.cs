/*
 * Supplies English titles for a game-results screen, with a label for each match length taken from
 * Text keys, plus one fixed score pattern.
 */
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer;

namespace Dalvitro.Unity.TTT.UI.en
{
	public class GameResultsTranslations : IGameResultsTranslations
	{
		#region Interface Implementation

		public LocalText BestOfFive
		{
			get { return new LocalText(Text.GameResults_BestOfFive); }
		}

		public LocalText BestOfOne
		{
			get { return new LocalText(Text.GameResults_BestOfOne); }
		}

		public LocalText BestOfThree
		{
			get { return new LocalText(Text.GameResults_BestOfThree); }
		}

		[DoNotTranslate]
		public LocalText Score
		{
			// This is a literal, not a Text key, and it has two placeholders, so formatting it
			// with 3 and 1 would give "3 - 1".
			get { return new LocalText("{0} - {1}"); }
		}

		public LocalText Title
		{
			get { return new LocalText(Text.GameResults_Title); }
		}
		#endregion
	}
}
