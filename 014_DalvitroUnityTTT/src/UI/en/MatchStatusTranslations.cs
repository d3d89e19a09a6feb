using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Widget;

namespace Dalvitro.Unity.TTT.UI.en
{
	/// <summary>
	/// Banner texts. Where a referenceSize or subtitleFontSize is passed, this class fixes the
	/// English sizing; banners that omit them use LocalText's defaults.
	/// </summary>
	public class MatchStatusTranslations : IMatchStatusTranslations
	{
		#region Interface Implementation

		public LocalText Go
		{
			// The largest reference size in this class, 260, for the one-word start banner.
			get { return new LocalText(Text.MatchStatus_Go, referenceSize: 260); }
		}

		public LocalText LetSubtitle
		{
			get { return new LocalText(Text.MatchStatus_LetSubtitle, referenceSize: 85); }
		}

		public LocalText LetTitle
		{
			get { return new LocalText(Text.MatchStatus_LetTitle); }
		}

		public LocalText SuddenDeathSubtitle
		{
			get { return new LocalText(Text.MatchStatus_SuddenDeathSubtitle, referenceSize: 95); }
		}

		public LocalText SuddenDeathTitle
		{
			get { return new LocalText(Text.MatchStatus_SuddenDeathTitle ); }
		}

		public LocalText TieBreakSubtitle
		{
			get { return new LocalText(Text.MatchStatus_TieBreakSubtitle, referenceSize: 95); }
		}

		public LocalText TieBreakTitle
		{
			get { return new LocalText(Text.MatchStatus_TieBreakTitle); }
		}

		/// <summary>
		/// Shares the get_ready_EM key with YourServeSubtitle but uses referenceSize 85 rather than
		/// 75, so the two banners can size differently.
		/// </summary>
		public LocalText YouReceiveSubtitle
		{
			get { return new LocalText(Text.get_ready_EM, subtitleFontSize: 38, referenceSize: 85); }
		}

		public LocalText YouReceiveTitle
		{
			// This title uses referenceSize 32, while the other titles here pass no size.
			get { return new LocalText(Text.MatchStatus_YouReceiveTitle, referenceSize: 32); }
		}

		public LocalText YourServeSubtitle
		{
			// Same key and subtitle font size (38) as YouReceiveSubtitle, with referenceSize 75.
			get { return new LocalText(Text.get_ready_EM, subtitleFontSize: 38, referenceSize: 75); }
		}

		public LocalText YourServeTitle
		{
			get { return new LocalText(Text.MatchStatus_YourServeTitle); }
		}
		#endregion
	}
}
