/*
 * LocalText text for the controls settings sheet: a title, a ticker, and a title-plus-body block
 * for each of grip, offset, opacity and touch.
 */
using Dalvitro.Unity.TTT.UI.Translations.Screens;
namespace Dalvitro.Unity.TTT.UI.Translations.Screens.Widget {
	//Key (ControlsTranslations) 
	//Maps To       (I18N/ControlsTranslations)
	public interface IControlsSheetTranslations {
		/// <summary>
		/// Grip and Touch also carry option labels: Penhold and Western for grip, Absolute and
		/// Relative for touch.
		/// </summary>
		LocalText GripBody { get; }
		LocalText GripPenhold { get; }
		LocalText GripTitle { get; }
		LocalText GripWestern { get; }
		LocalText OffsetBody { get; }
		LocalText OffsetTitle { get; }
		LocalText OpacityBody { get; }
		LocalText OpacityTitle { get; }
		LocalText Ticker { get; }
		LocalText Title { get; }
		LocalText TouchAbsolute { get; }
		LocalText TouchBody { get; }
		LocalText TouchRelative { get; }
		LocalText TouchTitle { get; }
	}
}
