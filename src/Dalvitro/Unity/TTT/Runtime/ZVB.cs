/*
 * Shows the "Career  Reputation" popup, which explains reputation and shows the values and
 * progress held in an AWB. NB builds the modal background and the popup's child views, and sets
 * the popup's starting offset. After 0.1 s, StartShowing calls ES.MB.GD().WB(0f) and AnimateIn.
 * Only when the entry tween finishes does OnShown register Close with the back handler and call
 * BD.YC.IB, so Close is not registered before that point. Close unregisters, fades the background
 * out, and tweens the popup away. DestroyViews then removes both views and invokes onClosed.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ZVB
	{
		/// <summary>
		/// No back handler is stored here; OD.DB&lt;KV&gt;() is looked up again in OnShown and in
		/// Close.
		/// </summary>
		public ZVB(AWB reputationData, Action onClosed)
		{
			this.reputationData = reputationData;
			this.onClosed = onClosed;
		}

		/// <summary>
		/// Places a 68x68 button at the popup width minus a scaled 46, and at a scaled -26, using
		/// the popup's material.
		/// </summary>
		private static void CreateCloseButton(EZB squareView, Action tapAction)
		{
			YL closeButton;
			string closeButtonName = "CloseButton";
			YK Size = squareView.UM;
			QG? qgPointer1 = new QG?(new QG(Size.DB - (float)VG.BB(VG.BB(46f)), -(float)WG.BB(WG.BB(26f))));
			QD targetView = squareView;
			Material reputationRenderer = squareView.MR;
			float zeroSized = 3f;
			YK closeButtonSize = EI.CB(new EI(68f, 68f));
			YM screenOrigin = YM.AB;
			closeButton = YL.LR(reputationRenderer, closeButtonSize, BM.FB, closeButtonName, qgPointer1, new QG?(UG.CB(new UG(0f, 60f))), null, false, zeroSized, targetView, 1f, screenOrigin, 1f);
			JI.KB(closeButton, tapAction);
		}

		/// <summary>
		/// Placed at (280, 141) through UG.CB. Like the close button, it calls Close.
		/// </summary>
		private static void CreateContinueButton(QD reputationView, Action tapAction)
		{
			string exitButton = "ContinueButton";
			string text = "continue";
			VYB fontName = XQ.AO.WN.HD;
			RND reputationButton;
			QD targetView = reputationView;
			QG? qgPointer1 = new QG?(UG.CB(new UG(280f, 141f) ));
			QD qDPointer1 = targetView;
			YM screenOrigin = YM.BB;
			reputationButton = RND.LR(exitButton, text, fontName, qgPointer1, qDPointer1, 5f, 1f, screenOrigin);
			JI.KB(reputationButton, tapAction);
		}

		/// <summary>
		/// Shows AWB.HB right-aligned, so the text ends at the x returned by CreateValues. The y
		/// comes from AWB.KB, matching the values row.
		/// </summary>
		private static void CreateLabels(QD reputationView, float reputationValuesWidth, AWB reputation)
		{
			string lb = "Labels";
			string reputationAmount = reputation.HB;
			YD playerInfoFont = reputation.GB;
			Color? colorPointer1 = new Color?(Color.white);
			QD targetView = reputationView;
			QG? qgPointer1 = new QG?(new QG(reputationValuesWidth, (float)WG.BB(WG.BB(reputation.KB))));
			TextAlignment textAlignment1 = TextAlignment.Right;
			TextAnchor textAnchor = TextAnchor.UpperRight;
			VD.LR(lb, reputationAmount, playerInfoFont, colorPointer1, targetView, qgPointer1, 5f, null, textAnchor, textAlignment1, 10f, 1f, null, default(CCText.BoundingMode));
		}

		/// <summary>
		/// Fixed explanatory text, centred at x 280, with size 18 and line spacing 0.87.
		/// </summary>
		private static void CreateMessage(QD reputationView)
		{
			string message = "Message";
			QG? qgPointer1 = new QG?(UG.CB(new UG(280f, 86f)));
			string messageText = "Reputation tracks your Table Tennis Touch\ncareer progress. The more R you have, the more events you're invited to, the better the bats, the stronger the opponents and the faster the game!";
			RYB messageFont = XQ.AO.MC;
			Color? colorPointer1 = new Color?(Color.white); //FFFFFFFF
			float messageLineSpacing = 0.87f;
			float messageSize = 18f;
			QD targetView = reputationView;
			QG? qgPointer2 = qgPointer1;
			TextAlignment textAlignment1 = TextAlignment.Center;
			TextAnchor textAnchor = TextAnchor.UpperCenter;
			VD.LR(message, messageText, messageFont, colorPointer1, targetView, qgPointer2, 5f, null, textAnchor, textAlignment1, messageSize, messageLineSpacing, null, default(CCText.BoundingMode));
		}

		/// <summary>
		/// Builds a background the size of WNF.OB by WNF.NB at depth 30 from a new Material. Its
		/// tap handler does nothing.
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
			// The static no-op delegate is created once and reused by every ZVB.
			if (emptyTapAction == null)
			{
				emptyTapAction = new Action(OnBackgroundTapped);
			}
			JI.JB(dDBar, emptyTapAction);
			return dd;
		}


		/// <summary>
		/// Adds the progress component at a scaled (780, 200) with depth 2 and sets its value to
		/// AWB.JB.
		/// </summary>
		private static void CreateProgressIndicator(QD reputationView, AWB reputationData)
		{
			OQC component = OQC.KT(reputationView);
			component.QL = new Vector3((float)VG.BB(VG.BB(780f)), (float)WG.BB(WG.BB(200f)), 2f);
			component.LT = reputationData.JB;
		}

		private static void CreateTitle(QD reputationView)
		{
			string title = "Title";
			string title_text = "Career  Reputation";
			UYB title_Font = XQ.AO.QB(0.4f, new Color?(Color.black));
			Color? title_Color = new Color?(Color.white);
			QD targetView = reputationView;
			QG? title_Size = new QG?(UG.CB(new UG(280f, 30f)));
			TextAlignment textAlignment1 = TextAlignment.Center;
			TextAnchor textAnchor = TextAnchor.UpperCenter;
			VD.LR(title, title_text, title_Font, title_Color, targetView, title_Size, 5f, null, textAnchor, textAlignment1, 10f, 1f, null, default(CCText.BoundingMode));
		}

		/// <summary>
		/// Writes AWB.IB left-aligned at (710, KB). AWB.MB sets ZL from the text width, and AWB.LB
		/// of that ZL gives the label x. This is why this call must come before CreateLabels.
		/// </summary>
		private static float CreateValues(QD reputationView, AWB reputationData)
		{
			string name = "Values";
			string reputation = reputationData.IB;
			YD playerInfoFont = reputationData.GB;
			Color? reputation_Color = new Color?(Color.white);
			QD targetView = reputationView;
			QG? reputation_Size = new QG?(UG.CB(new UG(710f, reputationData.KB)));
			VD reputationValues;
			TextAlignment textAlignment1 = TextAlignment.Left;
			TextAnchor textAnchor = TextAnchor.UpperLeft;
			reputationValues = VD.LR(name, reputation, playerInfoFont, reputation_Color, targetView, reputation_Size, 5f, null, textAnchor, textAlignment1, 10f, 1f, null, default(CCText.BoundingMode));
			reputationValues.ZL = reputationData.MB(reputationValues.UM.DB);
			return reputationData.LB(reputationValues.ZL);
		}

		public void NB()
		{
			ZVB reputationBreakdownView = this;
			float reputationValuesPositionX;
			string name = "ReputationExplanationView";
			QD parent = null;
			EZB reputationPopup;
			// A popup of 150x141 built through MG.CB.
			reputationBreakdownView.popup = reputationPopup = EZB.ZS(MG.CB(new MG(150f, 141f) ), 
																	15,
																	10,
																	parent, 
																	name, 
																	31f
																	);
			this.background = this.CreateBackground();

			//Close button
			CreateCloseButton(reputationPopup, new Action(this.Close));
			CreateProgressIndicator(reputationPopup, this.reputationData);
			CreateTitle(reputationPopup);
			CreateMessage(reputationPopup);
			reputationValuesPositionX = CreateValues(reputationPopup, this.reputationData);
			CreateLabels(reputationPopup, reputationValuesPositionX, this.reputationData);
			
			CreateContinueButton(reputationPopup, new Action(this.Close));

			// Starts the popup at a scaled -500 on FM. The tween that runs after the 0.1 s delay
			// brings it in.
			reputationPopup.FM = -(float)WG.BB(WG.BB(500f));
			NJ.AB(0.1f).BB(new Action(StartShowing));
		}

		/// <summary>
		/// Fades the background to 0.85 over 0.5 s with a linear curve while the popup tweens over
		/// 0.5 s with easeOutQuad. OnShown runs when the tween completes.
		/// </summary>
		private void AnimateIn()
		{
			YL dDBar = this.background;
			iTween.EaseType EaseType = iTween.EaseType.linear;
			float? nullable = new float?(0.5f);
			ZJ.EB(dDBar, new float?(0.85f), null, EaseType, null, true, iTween.LoopType.none, null, nullable, null, null);
			EZB SqareView = this.popup;
			float? nullable3 = new float?(0.5f);
			float? nullable4 = new float?(OG.BB(OG.BB(150f)));
			iTween.EaseType EaseType1 = iTween.EaseType.easeOutQuad;

			JI.QB(SqareView, null, EaseType1, null, new Vector2?(), nullable3, null, nullable4, null, iTween.LoopType.none, new Action(this.OnShown), null);
		}

		/// <summary>
		/// BD.YC.HB here pairs with BD.YC.IB in OnShown. The method removes the Close registration,
		/// fades the background to 0 over 0.45 s, and tweens the popup toward WNF.NB with
		/// easeInQuad. DestroyViews runs only when that tween ends.
		/// </summary>
		private void Close()
		{
			BD.YC.HB();
			OD.DB<KV>().CB(new Action(this.Close));
			YL dDBar = this.background;
			iTween.EaseType EaseType = iTween.EaseType.linear;
			float? nullable = new float?(0.45f);
			ZJ.EB(dDBar, new float?(0f), null, EaseType, null, true, iTween.LoopType.none, null, nullable, null, null);
			ES.MB.FD().WB(0f);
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
		/// Runs after the 0.1 s delay that NB sets up.
		/// </summary>
		private void StartShowing()
		{
			ES.MB.GD().WB(0f);
			this.AnimateIn();
		}

		/// <summary>
		/// Registers Close only after the entry animation has finished.
		/// </summary>
		private void OnShown()
		{
			OD.DB<KV>().DB(new Action(this.Close));
			BD.YC.IB();
		}

		/// <summary>
		/// Removes both views before invoking onClosed, so the callback never sees them.
		/// </summary>
		private void DestroyViews()
		{
			UJ.AB(this.popup);
			UJ.AB(this.background);
			this.onClosed.Invoke();
		}

		private readonly AWB reputationData;
		private readonly Action onClosed;
		private EZB popup;
		private YL background;
		private static Action emptyTapAction;
	}
}
