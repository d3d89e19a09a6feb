/*
 * Builds a result panel holding a title label and a picture, and moves it in two slides: first to
 * panelOffset, then on by TitleHeight while the picture fades in. The static PB factories size an
 * LND container to the converted height plus TitleHeight and pass it to a constructor that builds
 * the title and picture. LB starts the first slide and sets hasArrived when it ends. NB does
 * nothing until LB has set isShown, and then moves on to ShiftPanel. Dispose releases the font,
 * sprite and panel.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;
using XQ = Dalvitro.Unity.TTT.Runtime.XQ;
using static Dalvitro.Unity.TTT.Runtime.XQ.AO;

namespace A
{
	/// <inheritdoc />
	/// <summary>Used for a result panel.</summary>
	public sealed class EDF : CDF, IDisposable
	{
		private readonly YL picture;
		private readonly SM pictureSprite;
		private readonly Action titleAction;
		private readonly PCD panel;
		private readonly string titleText;
		private readonly float panelOffset;
		/// <summary>
		/// Set by LB and cleared by ShiftPanel; NB returns early while it is false.
		/// </summary>
		private bool isShown;
		/// <summary>
		/// Set only in the completion callback of LB's slide tween and never reset here.
		/// </summary>
		private bool hasArrived;
		private RND titleLabel;
		private readonly VYB titleFont;

		private EDF(PCD container, string text, float height)
		{
			titleText = text;
			panelOffset = height;
			panel = container;
			pictureSprite = new TM(XQ.BP.BB, XQ.WQ.FP.YD).RB();
			titleFont = WN.ID.RB();
			titleLabel = RND.LR("Title", text, titleFont, UG.CB(new UG(25f, 2f)), container);
			picture = FDF.JB(container, ZNE.PB, pictureSprite.VB, null, null, "Picture", 2f, null, 1f);
			picture.YL = new Vector3((float)VG.BB(VG.BB(90f)), (float)VG.BB(VG.BB(90f)));
			ZJ.VB(picture, 0f, false);
		}

		private EDF(PCD container, string text, float height, Action action)
		{
			titleText = text;
			panelOffset = height;
			titleAction = action;
			panel = container;
			pictureSprite = new TM(XQ.BP.BB, XQ.WQ.FP.YD).RB();
			titleFont = WN.HD.RB();
			titleLabel = RND.LR("Title", text, titleFont, UG.CB(new UG(25f, 2f)), container);
			picture = FDF.JB(container, ZNE.PB, pictureSprite.VB, null, null, "Picture", 2f, null, 1f);
			picture.YL = new Vector3((float)VG.BB(VG.BB(90f)), (float)VG.BB(VG.BB(90f)));
			ZJ.VB(picture, 0f, false);
			JI.KB(titleLabel, action);
		}

		private static readonly float TitleHeight = (float)VG.BB(VG.BB(75f));

		/// <inheritdoc cref="CDF.PB" />
		// ReSharper disable once MemberCanBePrivate.Global
		public static CDF PB(string text, float height, float width, Action action, QD parent = null, float depth = 0)
		{
			const string name = "PlayClearPanel";
			// Container height is the converted height plus TitleHeight, leaving room for the
			// second slide; depth is raised by 3.
			var container = new LND(name, (float)VG.BB(VG.BB(height)) + TitleHeight, width, parent, depth + 3f);
			return new EDF(container, text, (float)VG.BB(VG.BB(height)), action);
		}

		/// <inheritdoc cref="CDF.PB" />
		public static CDF PB(string text, float height, float width, QD parent = null, float depth = 0)
		{
			const string name = "PlayClearPanel";
			var container = new LND(name, (float)VG.BB(VG.BB(height)) + TitleHeight, width, parent, depth + 3f);
			return new EDF(container, text, (float)VG.BB(VG.BB(height)));
		}

		/// <inheritdoc />
		public void LB(Action onComplete = null)
		{
			JI.OB(panel, null, iTween.EaseType.linear, null, null, iTween.LoopType.none, null);
			panel.LM(0f);
			JI.QB(panel, null, iTween.EaseType.easeInOutQuad, null, null, 0.4f, WNF.OB - panelOffset, null, null, iTween.LoopType.none, () =>
			{
				HG.BB(onComplete);
				hasArrived = true;
			}, null);

			isShown = true;
		}

		/// <inheritdoc />
		public void NB()
		{
			if (!isShown) return;

			// While the first slide is still running, the title is rebuilt and LB restarts with
			// ShiftPanel as its completion, so the shift follows the slide.
			if (!hasArrived)
			{
				UJ.AB(titleLabel);
				titleLabel = RND.LR("Title", titleText, WN.ID, UG.CB(new UG(25f, 2f)), panel);
				LB(ShiftPanel);
			}
			else
			{
				titleLabel.UL = panel;
				ZJ.XB(panel, true);
				JI.SB(titleLabel);
				titleLabel.KM(0f);
				var previous = titleLabel;
				// The replacement title takes the previous label's QL position before the old
				// label is removed.
				titleLabel = RND.LR("Title", titleText, WN.ID, QG.LB(previous.QL), panel);
				UJ.AB(previous);
				ShiftPanel();
			}
		}

		/// <inheritdoc />
		public void Dispose()
		{
			titleFont.SB();
			pictureSprite.SB();
			panel.Dispose();
		}

		private void FadeInPicture()
		{
			picture.UL = panel;
			picture.QL = UG.CB(new UG(14f, 7f));
			ZJ.EB(picture, 1f, 0.2f, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.4f, null, null);
		}

		private void ShiftPanel()
		{
			// The title's UL is cleared for the shift tween and set back to panel by
			// OnPanelShifted when the tween ends.
			titleLabel.UL = null;
			// The target lies TitleHeight beyond LB's: with panelOffset 100 and TitleHeight 30, LB
			// ends at WNF.OB - 100 and this tween at WNF.OB - 130.
			JI.QB(panel, null, iTween.EaseType.easeInOutQuad, null, null, 0.4f, WNF.OB - (panelOffset + TitleHeight), null, null, iTween.LoopType.none, OnPanelShifted, null);
			isShown = false;
			FadeInPicture();
		}

		private void AttachTitle()
		{
			titleLabel.UL = panel;
		}

		private void OnPanelShifted()
		{
			titleLabel.UL = panel;
		}
	}
}
