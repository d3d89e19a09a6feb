/*
 * Shows the "Slow  Down!" popup, which tells the player they lack the reputation to enter a
 * league. NB picks the reputation thresholds for the league, wraps them in an XVB, and calls OB on
 * a new YVB. OB registers Close with the back handler, builds a modal background and the popup's
 * child views, then runs AnimateIn after 0.1 s. Close reverses this: it unregisters, fades the
 * background, and tweens the popup away. DestroyViews then removes both views and invokes
 * onClosed. CreateValues must run before CreateLabels, because the labels' x is taken from where
 * the values end up.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class YVB
	{
		/// <summary>
		/// The back handler is fetched once and stored. OB's registration and Close's removal
		/// therefore go through the same reference.
		/// </summary>
		public YVB(XVB data, Action onClosed)
		{
			this.data = data;
			this.onClosed = onClosed;
			this.backHandler = OD.DB<KV>();
		}

		/// <summary>
		/// Places a 68x68 button at the popup width minus a scaled 46 horizontally, and at a scaled
		/// -26 vertically. It reuses the popup's own material.
		/// </summary>
		private static void CreateCloseButton(EZB popup, Action tapAction)
		{
			YL closeButton;
			string name = "CloseButton";
			YK popupSize = popup.UM;
			QG? qgPointer1 = new QG?(new QG(popupSize.DB - (float)VG.BB(VG.BB(46f)), -(float)WG.BB(WG.BB(26f))));
			QD targetView = popup;
			Material buttonMaterial = popup.MR;
			float depth = 3f;
			YK buttonSize = EI.CB(new EI(68f, 68f));
			YM screenOrigin = YM.AB;
			closeButton = YL.LR(buttonMaterial, buttonSize, BM.FB, name, qgPointer1, new QG?(UG.CB(new UG(0f, 60f))), null, false, depth, targetView, 1f, screenOrigin, 1f);
			JI.KB(closeButton, tapAction);
		}

		/// <summary>
		/// The continue button calls the same action as the close button, so both close the popup.
		/// </summary>
		private static void CreateContinueButton(QD view, Action tapAction)
		{
			string continueButton = "ContinueButton";
			string text = "continue";
			VYB spriteView = XQ.AO.WN.HD;
			RND button;
			QD targetView = view;
			QG? qgPointer1 = new QG?(UG.CB(new UG(259f, 213f)));
			QD qDPointer1 = targetView;
			YM screenOrigin = YM.BB;
			button = RND.LR(continueButton, text, spriteView, qgPointer1, qDPointer1, 5f, 1f, screenOrigin);
			JI.KB(button, tapAction);
		}

		/// <summary>
		/// Right-aligned, so the label text ends at valuesPositionX, the x returned by
		/// CreateValues. The y uses the same RB row offset as the values, so each label lines up
		/// with its number.
		/// </summary>
		private static void CreateLabels(QD view, float valuesPositionX, XVB valueHud)
		{
			string name = "Labels";
			string labels = valueHud.LB;
			YD labelFont = valueHud.KB;
			Color? colorPointer1 = new Color?(Color.white);
			QD targetView = view;
			QG? qgPointer1 = new QG?(new QG(valuesPositionX, (float)WG.BB(WG.BB(valueHud.RB))));
			TextAlignment textAlignment1 = TextAlignment.Right;
			TextAnchor textAnchor = TextAnchor.UpperRight;
			VD.LR(name, labels, labelFont, colorPointer1, targetView, qgPointer1, 5f, null, textAnchor, textAlignment1, 10f, 1f, null, default(CCText.BoundingMode));
		}

		/// <summary>
		/// The second line is placed 50 units from the first on the same x. With the 48 that OB
		/// passes, the lines sit at 48 and 98.
		/// </summary>
		private static void CreateMessages(QD view, string firstLine, string secondLine, float yPosition)
		{
			string name1 = "Message1";
			QG? qgPointer1 = new QG?(UG.CB(new UG(232f, yPosition)));
			string message1 = firstLine;
			RYB messageFont = XQ.AO.MC;
			Color? colorPointer1 = new Color?(Color.white);
			QD targetView = view;
			QG? qgPointer2 = qgPointer1;
			VD.LR(name1, message1, messageFont, colorPointer1, targetView, qgPointer2, 5f, null, TextAnchor.UpperCenter, TextAlignment.Center, 18f, 0.87f, null, default(CCText.BoundingMode));

			string name2 = "Message2";
			QG? qgPointer11 = new QG?(UG.CB(new UG(232f, yPosition+50)));
			string message2 = secondLine;
			RYB messageFont2 = XQ.AO.MC;
			Color? colorPointer2 = new Color?(Color.white);
			QD targetView2 = view;
			QG? qgPointer21 = qgPointer11;
			VD.LR(name2, message2, messageFont2, colorPointer2, targetView2, qgPointer21, 5f, null, TextAnchor.UpperCenter, TextAlignment.Center, 18f, 0.87f, null, default(CCText.BoundingMode));
		}

		/// <summary>
		/// Adds the progress component at a scaled (700, 208) with depth 2 and sets its value to
		/// XVB.PB.
		/// </summary>
		private static void CreateProgressIndicator(QD view, XVB valueHud)
		{
			OQC component = OQC.KT(view);
			component.QL = new Vector3((float)VG.BB(VG.BB(700f)), (float)WG.BB(WG.BB(208f)), 2f);
			component.LT = valueHud.PB;
		}

		private static void CreateTitle(QD view)
		{
			string name = "Title";
			string title = "Slow  Down!";
			UYB titleFont = XQ.AO.QB(0.4f, new Color?(Color.black));
			Color? nullable = new Color?(Color.white);
			QD targetView = view;
			QG? qgPointer1 = new QG?(UG.CB(new UG(232f, 30f)));
			TextAlignment textAlignment1 = TextAlignment.Center;
			TextAnchor textAnchor = TextAnchor.UpperCenter;
			VD.LR(name, title, titleFont, nullable, targetView, qgPointer1, 5f, null, textAnchor, textAlignment1, 10f, 1f, null, default(CCText.BoundingMode));
		}

		/// <summary>
		/// Writes the current R above the remaining R, left-aligned. The view's ZL is then set by
		/// XVB.TB from the text width (UM.DB). XVB.SB of that ZL gives the x that CreateLabels
		/// aligns to.
		/// </summary>
		private static float CreateValues(QD view, XVB valueHud)
		{
			string name = "Values";
			string str1 = string.Concat(valueHud.QB /*player total R*/, "\n", valueHud.OB);
			YD itemBasedFont = valueHud.KB;
			Color? nullable = new Color?(Color.white);
			QD targetView = view;
			QG? qgPointer1 = new QG?(UG.CB(new UG(710f, valueHud.RB)));
			VD vD;
			TextAlignment textAlignment1 = TextAlignment.Left;
			TextAnchor textAnchor = TextAnchor.UpperLeft;
			vD = VD.LR(name, str1, itemBasedFont, nullable, targetView, qgPointer1, 5f, null, textAnchor, textAlignment1, 10f, 1f, null, default(CCText.BoundingMode));
			vD.ZL = valueHud.TB(vD.UM.DB);
			return valueHud.SB(vD.ZL);
		}

		/// <summary>
		/// For SZB.BB the level-up requirement is 0 and the next requirement is the first entry of
		/// RZB.YB(). For SZB.CB they are RZB.YB()[0] and RZB.XB()[0]. Any other league returns
		/// without showing a popup.
		/// </summary>
		public static void NB(SZB league)
		{
			BD.YC.HB();

			int levelUpRequirement;
			int existingPlayerLevelRequirement;
			SZB zveByteValue = league;
			switch (zveByteValue)
			{
				case SZB.BB:
					levelUpRequirement = 0;
					existingPlayerLevelRequirement = RZB.YB()[0].LC;
					break;
				case SZB.CB:
					levelUpRequirement = RZB.YB()[0].LC;
					existingPlayerLevelRequirement = RZB.XB()[0].LC;
					break;
				default:
					return;
			}

			var playerLevel = JPB.QB.AC;
			XVB levelUpHudData = new XVB(playerLevel, levelUpRequirement, existingPlayerLevelRequirement, league, JPB.QB.XB);
			// BD.YC.IB is passed as onClosed, and AnimateIn also calls it when the entry tween
			// ends.
			YVB levelUpHudReputationView = new YVB(levelUpHudData, new Action(BD.YC.IB));

			levelUpHudReputationView.OB();
		}

		public void OB()
		{
			// Close is registered before any view is built. Close later removes the same delegate,
			// which compares equal because it has the same target and method.
			this.backHandler.DB(new Action(this.Close));
			float valuesPositionX;
			string name = "ReputationExplanationView";
			QD parent = null;
			this.popup = EZB.ZS(MG.CB(new MG(150f, 150f)), 7, 10, parent, name, 31f);
			this.background = this.CreateBackground();

			CreateCloseButton(this.popup, new Action(this.Close));
			CreateProgressIndicator(this.popup, this.data);
			CreateTitle(this.popup);
			CreateMessages(this.popup, this.data.MB, this.data.NB, 48);
			valuesPositionX = CreateValues(this.popup, this.data);
			CreateLabels(this.popup, valuesPositionX, this.data);
			CreateContinueButton(this.popup, new Action(this.Close));

			// Sets the popup's starting FM to a scaled -500 before the AnimateIn tween, which runs
			// after a 0.1 s delay.
			this.popup.FM = -(float)WG.BB(WG.BB(500f));
			NJ.AB(0.1f).BB(new Action(this.AnimateIn));
		}

		/// <summary>
		/// Fades the background to 0.85 over 0.5 s with a linear curve. At the same time it tweens
		/// the popup over 0.5 s with easeOutQuad, and runs BD.YC.IB when that tween completes.
		/// </summary>
		private void AnimateIn()
		{
			YL dDBar = this.background;
			iTween.EaseType EaseType = iTween.EaseType.linear;
			float? nullable = new float?(0.5f);
			ZJ.EB(dDBar, new float?(0.85f), null, EaseType, null, true, iTween.LoopType.none, null, nullable, null, null);

			ES.MB.GD().WB(0f);

			EZB SqareView = this.popup;
			float? nullable3 = new float?(0.5f);
			float? nullable4 = new float?(OG.BB(OG.BB(150f)));
			iTween.EaseType EaseType1 = iTween.EaseType.easeOutQuad;

			JI.QB(SqareView, null, EaseType1, null, new Vector2?(), nullable3, null, nullable4, null, iTween.LoopType.none, new Action(BD.YC.IB), null);
		}

		/// <summary>
		/// Builds a background the size of WNF.OB by WNF.NB at depth 30 from a new Material with
		/// XQ.WQ.SB as its texture. Its tap handler does nothing.
		/// </summary>
		private YL CreateBackground()
		{
			Material backgroundMaterial = new Material(XQ.BP.BB);
			backgroundMaterial.mainTexture = XQ.WQ.SB;
			string name = "_ModalBackground";
			Material FD = backgroundMaterial;
			QG? qgPointer1 = new QG?(QG.LB(Vector3.zero));
			float ESized = 30f;
			YK fESize = new YK((float)WNF.OB, (float)WNF.NB);
			YM screenOrigin = YM.AB;
			YL dd = YL.LR(FD, fESize, BM.FB, name, qgPointer1, new QG?(new QG(1f, 1f)), new YK?(new YK(1f, 1f)), false, ESized, null, 0f, screenOrigin, 1f);
			YL dDBar = dd;
			// The static no-op delegate is created once and then shared by every YVB.
			if (emptyTapAction == null)
			{
				emptyTapAction = new Action(OnBackgroundTapped);
			}
			JI.JB(dDBar, emptyTapAction);
			return dd;
		}

		/// <summary>
		/// Removes the back registration first, then fades the background to 0 over 0.45 s. The
		/// popup tweens toward WNF.NB over 0.5 s with easeInQuad, and DestroyViews runs only when
		/// that tween completes.
		/// </summary>
		private void Close()
		{
			BD.YC.HB();
			this.backHandler.CB(new Action(this.Close));

			ES.MB.FD().WB(0f);
			YL dDBar = this.background;
			iTween.EaseType EaseType = iTween.EaseType.linear;
			float? nullable = new float?(0.45f);
			ZJ.EB(dDBar, new float?(0f), null, EaseType, null, true, iTween.LoopType.none, null, nullable, null, null);
			EZB SqareView = this.popup;
			float? nullable3 = new float?(0.5f);
			float? nullable4 = new float?((float)WNF.NB);
			iTween.EaseType EaseType1 = iTween.EaseType.easeInQuad;
			JI.QB(SqareView, null, EaseType1, null, new Vector2?(), nullable3, null, nullable4, null, iTween.LoopType.none, new Action(this.DestroyViews), null);
		}

		private static void OnBackgroundTapped()
		{
		}

		/// <summary>
		/// Destroys the popup and the background before invoking onClosed, so the callback runs
		/// after both views are gone.
		/// </summary>
		private void DestroyViews()
		{
			UJ.AB(this.popup);
			UJ.AB(this.background);
			this.onClosed.Invoke();
		}

		private readonly KV backHandler;
		private readonly XVB data;
		private readonly Action onClosed;
		private YL background;
		private EZB popup;
		/// <summary>
		/// Shared across instances; it is set lazily in CreateBackground.
		/// </summary>
		private static Action emptyTapAction;
	}
}
