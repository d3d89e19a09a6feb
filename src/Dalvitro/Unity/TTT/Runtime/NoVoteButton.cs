/*
 * A vote button with empty texts, no delay and no auto-click; its choice and hide animations do
 * nothing, a click runs the callback directly, and hiding the box passes the callback to
 * UiUtils.FlameOn.
 */
namespace Dalvitro.Unity.TTT.Runtime {
	using System;

	public sealed class NoVoteButton : AbstractVoteButton {
		public NoVoteButton () : base ("", "", delay : 0, shouldAutoClickNext : false) { }


		protected override void AnimateHide () { }
		protected override void AnimateHideBox (Action callback = null) {
			UiUtils.FlameOn (callback);
		}
		protected override void ClickChoice () { }
		protected override void OnClick (Action callback) {
			callback ();
		}
		protected override void ShowChoice (CharacterLabel label) { }
	}
}
