/*
 * Supplies English strings for the controls sheet through IControlsSheetTranslations. Each
 * property builds a new LocalText from its ControlsSheet_ entry in Text on every read. The
 * properties fall into Title and Body groups for grip, offset, opacity and touch, along with
 * option labels such as the western and penhold grips and absolute and relative touch. None of
 * them depends on another.
 */
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Widget;

namespace Dalvitro.Unity.TTT.UI.en
{
	public class ControlsSheetTranslations : IControlsSheetTranslations
	{
		public LocalText GripBody { get { return new LocalText(Text.ControlsSheet_GripBody); } }
		public LocalText GripWestern { get { return new LocalText(Text.ControlsSheet_GripWestern); } }
		public LocalText GripPenhold { get { return new LocalText(Text.ControlsSheet_GripPenhold); } }
		public LocalText GripTitle { get { return new LocalText(Text.ControlsSheet_GripTitle); } }
		public LocalText OffsetBody { get { return new LocalText(Text.ControlsSheet_OffsetBody); } }
		public LocalText OffsetTitle { get { return new LocalText(Text.ControlsSheet_OffsetTitle); } }
		public LocalText OpacityBody { get { return new LocalText(Text.ControlsSheet_OpacityBody); } }
		public LocalText OpacityTitle { get { return new LocalText(Text.ControlsSheet_OpacityTitle); } }
		/// <summary>
		/// Ticker and Title stand alone rather than in a Title and Body group.
		/// </summary>
		public LocalText Ticker { get { return new LocalText(Text.ControlsSheet_Ticker); } }
		public LocalText Title { get { return new LocalText(Text.ControlsSheet_Title); } }
		public LocalText TouchAbsolute { get { return new LocalText(Text.ControlsSheet_TouchAbsolute); } }
		public LocalText TouchBody { get { return new LocalText(Text.ControlsSheet_TouchBody); } }
		public LocalText TouchRelative { get { return new LocalText(Text.ControlsSheet_TouchRelative); } }
		public LocalText TouchTitle { get { return new LocalText(Text.ControlsSheet_TouchTitle); } }
	}
}
