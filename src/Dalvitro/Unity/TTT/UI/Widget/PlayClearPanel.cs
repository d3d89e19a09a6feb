/*
 * Shows a panel that slides in from the right screen edge with a clickable blue play label, and
 * can switch to a locked state with a silver label and a lock icon that fades in. The isEnabled
 * flag is set when AnimateIn starts and cleared once the locked move begins. The isInPlace flag is
 * set only after the slide-in finishes, so DisablePlay can wait for it. EnablePlay and DisablePlay
 * return at once if the panel is already in the requested state. Dispose releases the retained
 * lock material and disposes the panel.
 */
namespace Dalvitro.Unity.TTT.UI.Widget {
	using Dalvitro.Unity;
	using Dalvitro.Unity.TTT.Widgets;
	using Dalvitro.Unity.Ui.Orthographic;
	using Dalvitro.Unity.Widgets;
	using Dalvitro.Unity.Extensions;
	using static Dalvitro.Unity.TTT.Assets;
	using Lanrimex.Unity.Core;
	using IInstance = Dalvitro.Unity.Widgets.IInstance;
	using Dalvitro.Unity.TTT.Multiplayer;
	using System;
	using Dalvitro.Unity.TTT.UI.Widgets;

	public class PlayClearPanel : IPlayClearPanel, IDisposable {
		private readonly Action onPlay;
		private readonly Dalvitro.Unity.Ui.Orthographic.Graphic lockGraphic;
		private readonly Dalvitro.Unity.Widgets.IMaterialis lockMaterialis;
		private readonly RightClearPanel panel;
		private bool isEnabled;
		private bool isInPlace;
		private readonly Label blueTextLabel;
		private readonly Label silverTextLabel;
		private readonly float disabledTextPosX;
		private readonly float enabledTextPosX;

		private const int rightWidthOffset = 20;
		private const int leftWidthOffset = 26;

		public static ClearPanel CreateRight(float yFromBottom, IInstance parent = null, float zOrder = 0f) {
			// Does not build a PlayClearPanel: it returns a ClearPanel with an empty play
			// callback, placed three z units above the given zOrder.
			return ClearPanel.CreateSilverPlay(delegate { }, yFromBottom: yFromBottom, parent: parent, zOrder:zOrder + 3);
		}

		public PlayClearPanel(string text, float yFromBottom, Action onPlay, IInstance parent = null, float zOrder = 0f) {
			this.onPlay = onPlay;
			blueTextLabel  = Dalvitro.Unity.TTT.UI.Widgets.Label.Create(text, text, Styles.TitleBlue, fontSize: (float)(SX)72f, overflowX : TextOverflowX.Visible, tracking : (float)(SX)4.32f);
			silverTextLabel = Dalvitro.Unity.TTT.UI.Widgets.Label.Create(text, text, Styles.TitleSilver, fontSize: (float)(SX)72f, overflowX : TextOverflowX.Visible, tracking : (float)(SX)4.32f);
			lockMaterialis  = new Materialis(Assets.Shaders.AlphaSelfIllumAlphaCombine, Assets.Textures.Atlases.VsConfigurationAtlas).Retain();
			var sprite      = TTT.Atlases.VsConfigurationAtlas.Lock;
			lockGraphic     = Dalvitro.Unity.Ui.Orthographic.Graphic.Create(lockMaterialis.Material, sprite, zOrder: 0.7f);

			// Panel width is the safe area, left margin, lock width, label width and right margin,
			// so the panel fits the label together with the lock.
			var offset = YScreen.RightSafeArea + leftWidthOffset + lockGraphic.Size.Width +  blueTextLabel.Size.Width/(float)(SX)1f + rightWidthOffset;
		
			panel = new RightClearPanel("Right Clear Panel", offset, yFromBottom, blueTextLabel, parent, zOrder);

			blueTextLabel.Parent =
				silverTextLabel.Parent = panel;

			blueTextLabel.LocalPosition = silverTextLabel.LocalPosition = new SPoint(leftWidthOffset, 70);
			blueTextLabel.ZOrder = silverTextLabel.ZOrder = zOrder + .1f;

			// The blue label starts as the visible one; DisablePlay swaps in the silver one.
			silverTextLabel.Disable();

			blueTextLabel.MakeClickableWithAnimation(onPlay);

			lockGraphic.Parent = panel;
			lockGraphic.Disable();

			// Inset from the usable right edge used as the panel's x target when locked.
			disabledTextPosX = silverTextLabel.Size.Width + (float)(SX)leftWidthOffset + lockGraphic.Size.Width;
			// Distance AnimateIn slides the panel left from off screen, before adding the safe
			// area.
			enabledTextPosX = blueTextLabel.Size.Width + (float)(SX)(leftWidthOffset + rightWidthOffset);

			panel.MoveOffScreenRight();
		}

		public void AnimateIn(System.Action oc = null) {
			panel.MoveOffScreenRight();
			panel.Enable();
			// isInPlace becomes true only when this tween completes, after the caller's callback
			// runs.
			panel.MoveAdd(easeType: iTween.EaseType.easeInOutQuad, time: 0.4f, x: -(enabledTextPosX + YScreen.RightSafeArea), onComplete: delegate{
				oc.InvokeIfNotNull();
				isInPlace = true;
			});
			// Set at once, before the slide ends, so the EnablePlay and DisablePlay guards see the
			// new state right away.
			isEnabled = true;
		}

		public void AnimateOut(System.Action oc = null) {
			panel.StopAllTweens();
			// Cleared first so a DisablePlay during the slide-out waits for a fresh slide-in;
			// isEnabled is left unchanged.
			isInPlace = false;
			panel.MoveOffScreenRight(easeType: iTween.EaseType.easeInOutQuad, time: 0.4f, onComplete: oc);
		}

		public void EnablePlay() {
			if (isEnabled)
				return;
			panel.StopAllTweens();
			lockGraphic.Disable();
			silverTextLabel.Disable();
			silverTextLabel.Parent = panel;
			blueTextLabel.Parent = panel;
			blueTextLabel.Enable();
			blueTextLabel.MakeClickableWithAnimation(onPlay);
			AnimateIn();
		}

		public void DisablePlay() {
			if (!isEnabled)
				return;
			panel.StopAllTweens();
			blueTextLabel.StopBeingClickable();

			blueTextLabel.Disable();

			blueTextLabel.Parent =
				silverTextLabel.Parent = panel;

			// The silver label takes the blue label's place and is then detached, so it stays
			// still on screen while the panel tweens.
			silverTextLabel.LocalPosition = blueTextLabel.LocalPosition;
			silverTextLabel.Enable();
			silverTextLabel.Parent = null;
			// If the slide-in has not finished, the panel restarts it from off screen and moves to
			// the locked position once it completes.
			if(!isInPlace){
				AnimateIn(()=>{
					MovePanelAndAddLock();
				});
				return;
			}
			blueTextLabel.Parent = panel;
			panel.StopAllTweens();
			MovePanelAndAddLock();
		}

		public void Dispose(){
			lockMaterialis.Release();
			panel.Dispose();
		}

		void AddLockToPanel(){
			lockGraphic.SetAlpha(0);
			lockGraphic.Enable();
			lockGraphic.Parent = panel;
			lockGraphic.LocalPosition = new SPoint(14, 7);
			// The 0.4 second delay matches the panel move, so the lock appears once the panel
			// stops.
			lockGraphic.FadeTo(alpha: 1, time: 0.2f, easeType: iTween.EaseType.linear, delay: 0.4f);
		}

		void MovePanelAndAddLock(){
			silverTextLabel.Parent = null;
			// The silver label rejoins the panel only after the move, so it does not slide with
			// it.
			panel.MoveTo(easeType: iTween.EaseType.easeInOutQuad, time: 0.4f, x: YScreen.Usable.Right - disabledTextPosX + leftWidthOffset, onComplete: ()=>{
					silverTextLabel.Parent = panel;
				});
			isEnabled = false;
			AddLockToPanel();
		}
	}
}
