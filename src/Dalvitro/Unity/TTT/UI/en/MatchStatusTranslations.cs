using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Widget;

namespace Dalvitro.Unity.TTT.UI.en
{
	/// <summary>
	/// Banner texts. Where a y or fontSize is passed, this class fixes the English placement and
	/// sizing; banners that omit them use the view's defaults.
	/// </summary>
	public class MatchStatusTranslations : IMatchStatusTranslations
	{
		#region Interface Implementation

		public LocalText Go
		{
			// The largest y in this class, 260, for the one-word start banner.
			get { return new LocalText(Text.MatchStatus_Go, y: 260); }
		}

		public LocalText LetSubtitle
		{
			get { return new LocalText(Text.MatchStatus_LetSubtitle, y: 85); }
		}

		public LocalText LetTitle
		{
			get { return new LocalText(Text.MatchStatus_LetTitle); }
		}

		public LocalText SuddenDeathSubtitle
		{
			get { return new LocalText(Text.MatchStatus_SuddenDeathSubtitle, y: 95); }
		}

		public LocalText SuddenDeathTitle
		{
			get { return new LocalText(Text.MatchStatus_SuddenDeathTitle ); }
		}

		public LocalText TieBreakSubtitle
		{
			get { return new LocalText(Text.MatchStatus_TieBreakSubtitle, y: 95); }
		}

		public LocalText TieBreakTitle
		{
			get { return new LocalText(Text.MatchStatus_TieBreakTitle); }
		}

		/// <summary>
		/// Shares the get_ready_EM key with YourServeSubtitle but uses y 85 rather than 75, so the
		/// two banners can sit differently.
		/// </summary>
		public LocalText YouReceiveSubtitle
		{
			get { return new LocalText(Text.get_ready_EM, fontSize: 38, y: 85); }
		}

		public LocalText YouReceiveTitle
		{
			// This title uses y 32, while the other titles here pass no position.
			get { return new LocalText(Text.MatchStatus_YouReceiveTitle, y: 32); }
		}

		public LocalText YourServeSubtitle
		{
			// Same key and font size (38) as YouReceiveSubtitle, with y 75.
			get { return new LocalText(Text.get_ready_EM, fontSize: 38, y: 75); }
		}

		public LocalText YourServeTitle
		{
			get { return new LocalText(Text.MatchStatus_YourServeTitle); }
		}
		#endregion
	}
}
