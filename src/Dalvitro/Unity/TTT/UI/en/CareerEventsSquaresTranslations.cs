/*
 * Supplies the English text for the squares career event screen; each getter builds a new
 * LocalText on every read.
 */
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;

namespace Dalvitro.Unity.TTT.UI.en
{
	public class CareerEventsSquaresTranslations : ICareerEventsSquaresTranslations
	{
		public LocalText Fault
		{
			get { return new LocalText(Text.fault_EM); }
		}

		public LocalText MyBad
		{
			get { return new LocalText(Text.CareerEventsSquares_MyBad); }
		}

		/// <summary>
		/// This is the only member here that wraps a literal pattern with a {0} placeholder instead
		/// of a Text entry.
		/// </summary>
		[DoNotTranslate]
		public LocalText SquaresBonus
		{
			get { return new LocalText("- {0}s"); }
		}

		public LocalText WinnerBonus
		{
			get { return new LocalText(Text.CareerEventsSquares_WinnerBonus); }
		}
	}
}
