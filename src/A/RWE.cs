/*
 * Drives a screen offering two modes, each shown as a clickable picture with a title, plus a back
 * button. FK builds the panel, a shared material and both ModeOption instances, and EK hands that
 * panel and material on to UJ.AB and PM.AB. EJ shows everything at once, DK slides the options in,
 * and BJ slides them back out to their start positions.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;
using Material = UnityEngine.Material;

namespace A
{
	public sealed class RWE : APE<OBF>, MY, DW, IDisposable
	{
		private readonly GLD backButton;
		private readonly Action onBack;
		private readonly Action onFirstMode;
		private readonly Action onSecondMode;
		private readonly CZE texts;
		private QG center;
		private QD screenPanel;
		private SM pictureMaterial;
		/// <summary>
		/// Assigned only in FK, so EJ, BJ and DK depend on FK having run before them; until then
		/// these fields are null.
		/// </summary>
		private ModeOption firstOption;
		private ModeOption secondOption;

		public RWE(GLD backButton, Action firstMode, Action secondMode, Action back, CZE texts) : base(new OBF())
		{
			this.backButton = backButton;
			onFirstMode = firstMode;
			onSecondMode = secondMode;
			onBack = back;
			this.texts = texts;
		}

		public void BJ(Action onHidden)
		{
			firstOption.Hide();
			secondOption.Hide();
			SLD.JB();
			// 0.5f is the same length as the tweens that Hide starts.
			NJ.AB(0.5f).BB(onHidden);
			ES.MB.FD().WB();
		}

		public void EJ(Action onShown)
		{
			PrepareScreen();
			firstOption.ShowImmediately();
			secondOption.ShowImmediately();
			backButton.OB();
			AJ();
			// Unlike DK, calls onShown synchronously, because nothing is animated here.
			onShown();
		}

		private void PrepareScreen()
		{
			ZI();
			// Wired in PrepareScreen, so both entry paths (EJ and DK) register OnBack before the
			// button is shown.
			backButton.NB(OnBack);
			SLD.KB(texts.CB.LB);
		}

		protected override void DK(Action onShown)
		{
			PrepareScreen();
			firstOption.Show();
			secondOption.Show();
			backButton.OB(0.3f);
			// 0.7f covers the longest tween, the title's 0.2 s delay plus its 0.5 s move.
			NJ.AB(0.7f).BB(onShown);
			ES.MB.GD().WB();
		}

		protected override void EK()
		{
			UJ.AB(screenPanel);
			PM.AB<SM>(pictureMaterial);
		}

		protected override void FK()
		{
			screenPanel = new KI("ModeSelect", null, null, null, null, TI);
			center = new QG(WNF.OB / 2f, WNF.NB / 2f);
			pictureMaterial = new TM(
				OC.BB,
				PC.HB.EB,
				null).RB();
			// The two options mirror each other: the first starts at -WNF.OB rotated -15, the
			// second at WNF.OB * 2 rotated 15; with WNF.OB = 800 they would start at -800 and
			// 1600.
			firstOption = new ModeOption(
				screenPanel,
				pictureMaterial.VB,
				QNE.AB,
				-WNF.OB,
				-15f,
				texts.AB.LB,
				center.BB - (float)VG.BB(VG.BB(180f)),
				(float)NG.BB(NG.BB(316f)),
				onFirstMode);
			secondOption = new ModeOption(
				screenPanel,
				pictureMaterial.VB,
				QNE.BB,
				WNF.OB * 2,
				15f,
				texts.BB.LB,
				center.BB + (float)VG.BB(VG.BB(190f)),
				(float)NG.BB(NG.BB(655f)),
				onSecondMode);
		}

		private void OnBack()
		{
			// Calls ZI before the callback, just as PrepareScreen calls ZI before wiring the
			// screen.
			ZI();
			onBack();
		}

		/// <summary>
		/// A picture and title that slide together between one hidden X (startX) and separate shown
		/// X values.
		/// </summary>
		private sealed class ModeOption
		{
			private readonly YL picture;
			private readonly float hiddenRotation;
			private readonly float hiddenX;
			private readonly float pictureX;
			private readonly float titleX;
			private readonly RND title;

			public ModeOption(QD parent, Material pictureMaterial, YH pictureSprite, float startX, float rotation, string titleText, float shownPictureX,
				float shownTitleX, Action onClick)
			{
				hiddenX = startX;
				hiddenRotation = rotation;
				pictureX = shownPictureX;
				titleX = shownTitleX;
				var panel = parent;
				var material = pictureMaterial;
				picture = FDF.JB(
					panel,
					pictureSprite,
					material,
					new QG(startX, (float)OG.BB(OG.BB(312f))), (YM)0x4,
					"Picture",
					1f,
					null,
					1f);
				var panel1 = parent;
				var text = titleText;
				var type = XQ.AO.WN.SC;
				title = FDF.IB(
					panel1,
					text,
					2f,
					new QG(startX, (float)OG.BB(OG.BB(467f))),
					type, (YM)0x4,
					"FancyTitle");
				// The picture begins rotated by rotation; Show and Hide later pass 0f and
				// hiddenRotation as start values to ZJ.SB.
				KK.KB(picture, rotation);
				JI.JB(picture, onClick);
				JI.JB(title, onClick);
			}

			public void Show()
			{
				ZJ.SB(picture, easeType: iTween.EaseType.easeOutQuad, duration: 0.5f, startValue: 0f);
				JI.QB(picture, easeType: iTween.EaseType.easeOutQuad, toValue: pictureX, durationSeconds: 0.5f);
				// The title starts 0.2 s after the picture, so both reach their shown X 0.7 s
				// after Show.
				JI.QB(title, easeType: iTween.EaseType.easeOutQuad, toValue: titleX, delaySeconds: 0.2f,
					durationSeconds: 0.5f);
			}

			public void Hide()
			{
				ZJ.SB(picture, easeType: iTween.EaseType.easeOutQuad, duration: 0.5f, startValue: hiddenRotation);
				JI.QB(picture, easeType: iTween.EaseType.easeOutQuad, toValue: hiddenX, durationSeconds: 0.5f);
				// The title goes back to the same hiddenX as the picture with no delay, so both
				// finish after 0.5 s.
				JI.QB(title, easeType: iTween.EaseType.easeOutQuad, toValue: hiddenX,
					durationSeconds: 0.5f);
			}

			public void ShowImmediately()
			{
				// Sets the rotation and both X values directly; EJ uses this path when no tween is
				// wanted.
				KK.SB(picture, 0f);
				picture.EM = pictureX;
				title.EM = titleX;
			}
		}
	}
}
