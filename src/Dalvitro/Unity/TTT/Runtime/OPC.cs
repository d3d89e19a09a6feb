/*
 * Builds and runs a career-progress screen. PB creates the view, atlases, title, a ProgressPanel,
 * a speech bubble and a continue button, and moves the title and bubble away from where they end
 * up. OB plays the entry: an optional pixel fade, a sound, the panel slide, the title and bubble
 * tweens, and the button's appearance. QB starts the panel's Reveal coroutine, which fades in the
 * result lines one by one, rolls the reputation number digit by digit while filling the progress
 * bar from IC toward HC, and may show an unlocked graphic. PB must run before OB and QB, because
 * the fields they use are only assigned there.
 */
using System;
using System.Collections;
using CatlikeCoding.TextBox;
using Dalvitro.Unity.TTT.Runtime.DTO;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class OPC : IDisposable
	{
		private readonly AOC careerProgress;
		private readonly Action onContinue;
		private ProgressPanel panel;
		private PCD continueButton;
		/// <summary>
		/// Set by the first Dispose, so any later call returns at once.
		/// </summary>
		private bool disposed;
		/// <summary>
		/// Created only in OB, and only when careerProgress.KC is set; otherwise it stays null.
		/// </summary>
		private EMD.BMD pixelFade;
		private KI view;
		private SM panelAtlas;
		private QD speechBubble;
		private QD title;
		private SM characterAtlas;

		public OPC(AOC careerProgress, Action onContinue)
		{
			this.careerProgress = careerProgress;
			this.onContinue = onContinue;
		}

		/// <summary>
		/// The click handler plays the ES.MB.JE sound first and only then invokes onContinue.
		/// </summary>
		private static PCD CreateContinueButton(QD parent, Action onContinue)
		{
			float? size = WG.BB(WG.BB((float)GN.KB<int>(76, 132)));
			return PCD.HU(() =>
			{
				ES.MB.JE().WB(0f);
				onContinue();
			}, size, parent, 0f);
		}

		/// <summary>
		/// Creates the bubble and then the character image, the fixed "Wiff Waff says:" heading and
		/// the message text, all with the bubble as parent. Only the bubble is returned, so callers
		/// position and tween the group through it.
		/// </summary>
		public static QD MB(QD parent, Material material, string message)
		{
			EZB bubble = EZB.BT(UG.CB(new UG(40f, 404f)), 16, 6, parent, "WiffWaffSays", 2f);
			YL.LR(material, GD.AB(material.mainTexture), null, "WiffWaff", UG.CB(new UG(35f, -5f)), null, null, false, 14f, bubble, 1f, YM.BB, 1f);
			VD.LR("Title", "Wiff Waff says:", XQ.AO.PB(0.5f, FNB.CB), Color.white, bubble, UG.CB(new UG(190f, 25f)), 2f, null, TextAnchor.UpperLeft, TextAlignment.Left, 10f, 1f, null, global::CCText.BoundingMode.Words);
			VD.LR("Blurb", message, XQ.AO.MC, Color.white, bubble, UG.CB(new UG(190f, 80f)), 2f, null, TextAnchor.UpperLeft, TextAlignment.Left, 12f, 0.85f, null, global::CCText.BoundingMode.Words);

			return bubble;
		}

		private static QD CreateTitle(QD parent)
		{
			return RND.LR("Title", "career progress", XQ.AO.WN.XC, UG.CB(new UG(78f, 16f)), parent, 1f, 1f, YM.BB);
		}

		/// <summary>
		/// Call after PB. The title and bubble tweens start from the offsets PB set. onComplete is
		/// not invoked here; it is handed to the continue button's XO together with 0.35 and 0.4.
		/// </summary>
		public void OB(Action onComplete)
		{
			SLD.GB();

			// When KC is false the fade is skipped and pixelFade stays null.
			if (this.careerProgress.KC)
			{
				this.pixelFade = EMD.AB(0f, 0.4f, 0.6f, null, 0f, null, null);
			}

			ES.MB.GD().WB(0f);

			this.panel.SlideIn();

			ZJ.JB(this.title, null, iTween.EaseType.easeOutQuad, true, null, null, 0.5f, null, WG.BB(WG.BB(26f)), null, null, iTween.LoopType.none, null, null);
			// Only the bubble tween gets the 0.25 argument, so it trails the title tween.
			ZJ.JB(this.speechBubble, 0.25f, iTween.EaseType.easeOutQuad, true, null, null, 0.5f, VG.BB(VG.BB(40f)), null, null, null, iTween.LoopType.none, null, null);

			this.continueButton.XO(0.35f, 0.4f, onComplete);
		}

		public void Dispose()
		{
			if (this.disposed) return;

			this.disposed = true;

			UJ.AB(this.panelAtlas);
			UJ.AB(this.characterAtlas);
			UJ.AB(this.title);
			UJ.AB(this.panel);
			UJ.AB(this.continueButton);
			UJ.AB(this.pixelFade);
			UJ.AB(this.view);
		}

		/// <summary>
		/// Every part is created under one view named CareerProgressView. onReady is then called
		/// synchronously, once all parts exist.
		/// </summary>
		public void PB(Action onReady)
		{
			this.view = new KI("CareerProgressView", null, MG.CB(new MG(0f, 0f)), null, null, 0f);

			this.panelAtlas = new TM(XQ.BP.BB, XQ.WQ.FP.ZC, null).RB();
			// The character texture comes from invoking the NC delegate on careerProgress, so the
			// caller's data decides which character sheet the bubble shows.
			this.characterAtlas = new TM(XQ.BP.AB, this.careerProgress.NC.Invoke(), null).RB();

			this.title = CreateTitle(this.view);
			this.panel = new ProgressPanel(this.view, this.panelAtlas, this.careerProgress);
			this.speechBubble = MB(this.view, this.characterAtlas.VB, this.careerProgress.JC);
			this.continueButton = CreateContinueButton(this.view, this.onContinue);

			// These offsets are the starting points for OB's tweens: the title starts at -120 and
			// moves to 26, and the bubble starts at -WNF.OB and moves to 40.
			this.title.FM = -WG.BB(WG.BB(120f));
			this.speechBubble.EM = (float)-WNF.OB;

			onReady();
		}

		/// <summary>
		/// AK.AB starts Reveal as a coroutine and this method returns at once. The reveal stops
		/// itself through its disposed checks if the panel is disposed mid-way.
		/// </summary>
		public void QB()
		{
			AK.AB(this.panel.Reveal());
		}

		private sealed class ProgressPanel : IDisposable
		{
			private readonly QD eventFinishValue;
			private readonly SM atlas;
			private readonly QD medal;
			private readonly AOC careerProgress;
			private readonly EZB panel;
			private readonly OQC progressBar;
			private readonly QD line2Value;
			private readonly VD reputationValue;
			private readonly QD line3Value;
			private bool disposed;
			private ASB unlockedEffect;
			/// <summary>
			/// Makes Unlock run at most once, whether it is triggered during CountReputation or at
			/// the end of Reveal.
			/// </summary>
			private bool unlocked;

			public ProgressPanel(QD parent, SM atlas, AOC careerProgress)
			{
				this.atlas = atlas;
				this.careerProgress = careerProgress;
				this.panel = EZB.ZS(UG.CB(new UG(28f, 150f)), 25, 9, parent, "BlackPanel", 1f);
				CreateLabels(this.panel, careerProgress.XB);
				this.progressBar = CreateProgressBar(this.panel, careerProgress.IC);
				// When EC is false an NH object is used instead, so the later ZJ and UJ calls on
				// medal always receive an object.
				this.medal = careerProgress.EC ?
					CreateMedal(this.panel, atlas, careerProgress.FC) :
					new NH();
				this.eventFinishValue = CreateEventFinishValue(this.panel, careerProgress.DC, careerProgress.CC);
				this.line2Value = CreateLine2Value(this.panel, careerProgress.ZB, careerProgress.YB);
				this.line3Value = CreateLine3Value(this.panel, careerProgress.BC, careerProgress.AC);
				this.reputationValue = CreateReputationValue(this.panel, careerProgress.MC);

				// The medal and the three value lines start at 0 here, and Reveal tweens each to 1
				// with ZJ.EB. The reputation value is left out because CountReputation sets it to
				// 1 itself.
				ZJ.VB(this.medal, 0f, false);
				ZJ.VB(this.eventFinishValue, 0f, false);
				ZJ.VB(this.line2Value, 0f, false);
				ZJ.VB(this.line3Value, 0f, false);

				// Starts offset by -WNF.OB; SlideIn tweens it to 28.
				this.panel.EM = (float)-WNF.OB;
			}


			private static QD CreateEventFinishValue(QD parent, float x, string text)
			{
				return VD.LR("EventFinishValue", text, XQ.AO.NC, Color.white, parent, new QG(x, WG.BB(WG.BB(39f))), 2f, null, TextAnchor.UpperLeft, TextAlignment.Left, 10f, 1f, null, global::CCText.BoundingMode.Words);
			}
			private static void CreateLabels(QD parent, string labels)
			{
				VD.LR("Labels", labels, XQ.AO.OB(0.6f, null), Color.white, parent, UG.CB(new UG(62f, 32f)), 2f, null, TextAnchor.UpperLeft, TextAlignment.Left, 10f, 1.45f, null, global::CCText.BoundingMode.Words);
			}
			private static QD CreateLine2Value(QD parent, float x, string text)
			{
				return VD.LR("Line2Value", text, XQ.AO.NC, Color.white, parent, new QG(x, WG.BB(WG.BB(95f))), 2f, null, TextAnchor.UpperLeft, TextAlignment.Left, 10f, 1f, null, global::CCText.BoundingMode.Words);
			}
			private static QD CreateLine3Value(QD parent, float x, string text)
			{
				return VD.LR("Line3Value", text, XQ.AO.NC, Color.white, parent, new QG(x, WG.BB(WG.BB(151f))), 2f, null, TextAnchor.UpperLeft, TextAlignment.Left, 10f, 1f, null, global::CCText.BoundingMode.Words);
			}
			private static QD CreateMedal(QD parent, SM atlas, YH medalSprite)
			{
				return YL.LR(atlas.VB, medalSprite, null, "Medal", UG.CB(new UG(310f, 32f)), null, 2f, parent, 1f, YM.BB, 1f);
			}
			private static OQC CreateProgressBar(QD parent, float progress)
			{
				OQC bar = OQC.KT(parent);
				bar.QL = new Vector3(VG.BB(VG.BB(820f)), WG.BB(WG.BB(210f)), 2f);
				bar.LT = progress;
				return bar;
			}
			private static VD CreateReputationValue(QD parent, float x)
			{
				// Starts empty and right-aligned, so digits prepended during CountReputation push
				// the text leftward from a fixed right edge.
				return VD.LR("TotalReputationValue", string.Empty, XQ.AO.NC, Color.white, parent, new QG(x, WG.BB(WG.BB(208f))), 2f, null, TextAnchor.UpperLeft, TextAlignment.Right, 10f, 1f, null, global::CCText.BoundingMode.Words);
			}

			public void SlideIn()
			{
				JI.QB(this.panel, null, iTween.EaseType.easeOutQuad, true, null, 0.5f, VG.BB(VG.BB(28f)), null, null, iTween.LoopType.none, null, null);
			}

			public void Dispose()
			{
				if (this.disposed) return;

				this.disposed = true;

				if (this.unlockedEffect != null) UJ.AB(this.unlockedEffect);
				UJ.AB(this.panel);
				UJ.AB(this.medal);
				UJ.AB(this.eventFinishValue);
				UJ.AB(this.line2Value);
				UJ.AB(this.line3Value);
				UJ.AB(this.reputationValue);
				UJ.AB(this.progressBar);
			}

			public IEnumerator Reveal()
			{
				if (this.disposed) yield break;
				yield return new WaitForSeconds(0.4f);
				if (this.disposed) yield break;

				var fadeTime = 0.2f;
				var delay = 0.5f;

				ZJ.EB(this.medal, 1f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, fadeTime, null, null);
				ZJ.EB(this.eventFinishValue, 1f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, fadeTime, null, null);

				ES.MB.OD().WB(0f);

				yield return new WaitForSeconds(delay);
				if (this.disposed) yield break;

				ZJ.EB(this.line2Value, 1f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, fadeTime, null, null);
				ES.MB.OD().WB(0f);

				yield return new WaitForSeconds(delay);
				if (this.disposed) yield break;

				ZJ.EB(this.line3Value, 1f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, fadeTime, null, null);
				ES.MB.OD().WB(0f);

				yield return new WaitForSeconds(delay);
				if (this.disposed) yield break;

				yield return AK.AB(this.CountReputation());
				if (this.disposed) yield break;

				// Unlock runs here if GC is set and the threshold test never fired inside
				// CountReputation; the unlocked flag blocks a second call.
				if (this.careerProgress.GC)
				{
					if (!this.unlocked) this.Unlock();
				}

				yield return new WaitForSeconds(0.1f);
			}

			private void ShowUnlocked()
			{
				var graphic = YL.LR(this.atlas.VB, AR.CB, null, "Unlocked", UG.CB(new UG(590f, 124f)), null, 5f, this.panel, 1f, YM.BB, 1f);
				KK.SB(graphic, 350f);

				// Kept in a field so Dispose can release it; its KB coroutine runs through AK.AB.
				this.unlockedEffect = new ASB(graphic, 12, 0.3f, 1.1f, 1.4f, 0.98f);
				AK.AB(this.unlockedEffect.KB());
			}
			/// <summary>
			/// Rolls each digit of LC through one full cycle, from the last digit to the first,
			/// advancing the progress bar one tick per shown character.
			/// </summary>
			private IEnumerator CountReputation()
			{
				if (this.disposed) yield break;

				var digits = this.careerProgress.LC;
				var suffix = "R";

				ZJ.VB(this.reputationValue, 1f, false);

				// There are digits.Length*11 ticks, so the last tick reaches IC + (HC - IC) = HC.
				// Example: IC 0.2, HC 0.64 and digits "42" give a step of 0.44/22 = 0.02. With
				// empty digits the loop never runs, the step is unused, and the text ends as just
				// "R".
				var step = (this.careerProgress.HC - this.careerProgress.IC) / (digits.Length * 11f);
				var tick = 0;

				// XB stops the sound on both exit paths; only the normal end also passes it to
				// UJ.AB.
				var sound = ES.MB.ND(true);
				sound.WB(0f);

				for (var index = digits.Length - 1; index >= 0; index--)
				{
					char digit = digits[index];

					for (var offset = 0; offset <= 10; offset++)
					{
						var code = digit + offset;
						// Wraps past '9' back to '0': '/' is one below '0', so '9'+1 becomes '0'.
						// The 11 offsets end on the original digit; for example, '3' shows
						// 3,4,…,9,0,1,2,3.
						if (code > '9') code = '/' + (code - '9');

						var shown = (char)code;

						var text = string.Concat(shown, suffix);
						this.reputationValue.PR = text;

						var progress = this.careerProgress.IC + (step * ++tick);

						// The unlock can fire mid-count once GK.MB(progress, 1f, 5) holds; the
						// unlocked flag keeps it to one call.
						if (this.careerProgress.GC && GK.MB(progress, 1f, 5))
						{
							if (!this.unlocked) this.Unlock();
						}

						this.progressBar.LT = progress;

						yield return new WaitForSeconds(0.02f);

						if (this.disposed)
						{
							sound.XB();
							yield break;
						}
					}

					// The settled digit joins the suffix. For "42" the shown text goes from "2R"
					// to "42R".
					suffix = string.Concat(digits[index], suffix);
				}

				// Sets the exact final values rather than relying on the accumulated step*tick.
				this.progressBar.LT = this.careerProgress.HC;
				this.reputationValue.PR = digits + "R";

				sound.XB();
				UJ.AB(sound);
			}

			private void Unlock()
			{
				// The flag is set before anything is shown, so no later path can call ShowUnlocked
				// again.
				this.unlocked = true;
				ES.MB.WB().WB(0f);
				this.ShowUnlocked();
			}
		}
	}
}
