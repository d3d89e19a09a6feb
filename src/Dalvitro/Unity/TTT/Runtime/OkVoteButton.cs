/*
 * A labeled vote button whose button label is the translated common "Ok" string; every other
 * argument passes unchanged to LabeledVoteButton.
 */
namespace Dalvitro.Unity.TTT.Runtime {
	using System;

	public sealed class OkVoteButton : LabeledVoteButton {
		public OkVoteButton (string actionText, string objectText, Action onClick, float? delay = null, bool shouldAutoClickNext = true, GraphicLayout? graphicLayout = null, Action onClose = null) : base (actionText, objectText, Localization.Translate ("CommonTranslations.Ok"), onClick, delay, shouldAutoClickNext, graphicLayout, onClose) { }
	}
}
