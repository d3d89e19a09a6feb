/*
 * Shows a title label that slides in alongside camera tweens and slides back out on Hide. Prepare
 * must run first, because it creates the label that AnimateIn, Hide and Dispose use; the Disposed
 * flag makes Dispose act only once.
 */
namespace A {
	using System;
	using System.Collections;
	using Dalvitro.Unity.TTT.Runtime;
	using UnityEngine;

	public sealed class TitleIntro {
		private readonly String Text;
		private Boolean Disposed;
		private RND Label;

		public TitleIntro(String text) {
			this.Text = text;

		}
		/// <summary>
		/// Tries XC, then UC, keeping the first font whose measured text width fits within WNF.OB
		/// minus the padding; TC is taken without a width check. For example, if the limit is 800
		/// and XC measures 900, UC is tried next.
		/// </summary>
		private static RND CreateLabel(String text) {
			var font = XQ.AO.WN.XC;
			var maxWidth = WNF.OB - (float)VG.BB(VG.BB(80F));
			var width = (int)font.MC.WB(text);
			if (width <= maxWidth) {
			} else {
				font = XQ.AO.WN.UC;
				var smallerWidth = (int)font.MC.WB(text);
				if (smallerWidth <= maxWidth) {
				} else {
					font = XQ.AO.WN.TC;
				}
			}
			var label = RND.LR("Title", text, font, null, null, 3F, 1F, YM.SC);
			label.EM = WNF.OB * 1.5F;
			label.FM = (float)OG.BB(OG.BB(150F));
			return label;
		}
		public void Play(Action onComplete) {
			MC.EB(AnimateIn).HB(1.2F).GB(onComplete).FB(null);
		}
		public void Dispose() {
			if (this.Disposed) {
			} else {
				this.Disposed = true;
				UJ.AB(this.Label);
			}
		}
		public void Prepare() {
			this.Label = A.TitleIntro.CreateLabel(this.Text);
		}
		private void AnimateIn() {
			var camera = LLD.HLD.EB;
			var cameraRig = LLD.HLD.HB;
			ZJ.JB(cameraRig, null, iTween.EaseType.easeInOutQuad, null, null, new Vector3(0F, 4.27F, 4F), 0.5F, null, null, null, null, iTween.LoopType.none, null, null);
			ZJ.JB(camera, null, iTween.EaseType.easeInOutQuad, null, null, new Vector3(0F, 4.57F, -6.02F), 0.5F, null, null, null, null, iTween.LoopType.none, null, null);
			JI.QB(this.Label, 0.3F, iTween.EaseType.easeOutQuad, null, null, 0.4F, WNF.OB / 2F, null, null, iTween.LoopType.none, null, null);
			YED.XC.TC(0.5F, 0.2F);
		}
		public IEnumerator Hide() {
			// Moves the label to minus half of WNF.OB, opposite the half-OB position set in
			// AnimateIn, and waits for the 0.5-second tween before calling YED.XC.TC.
			JI.QB(this.Label, null, iTween.EaseType.easeInQuad, null, null, 0.5F, WNF.OB * -0.5F, null, null, iTween.LoopType.none, null, null);
			yield return new WaitForSeconds(0.5F);
			YED.XC.TC(2F, 1F);
		}
	}
}
