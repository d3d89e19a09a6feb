/*
 * Builds and animates an event-details screen from a QOC. RB creates the view with a panel,
 * titles, details, an optional bat selector, a tape label and a continue button, then parks
 * everything with ResetLayout. QB plays the entry, OB fades the screen out and PB slides it away.
 * The completion callback goes to the button in QB and to the view tweens in OB and PB. RB must
 * run first, since it assigns the parts the others use.
 */
using System;
using CatlikeCoding.TextBox;
using Dalvitro.Unity.TTT.Runtime.DTO;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class SPC : IDisposable
	{
		private readonly QOC eventInfo;
		private readonly Action onSelectBat;
		private readonly Action onContinue;
		/// <summary>
		/// Holds either the real icon or an OH object when get_RB() is false, so the tweens in QB,
		/// OB and ResetLayout always have a target.
		/// </summary>
		private QD batSelector;
		private KI view;
		private SM atlas;
		private PCD continueButton;
		private KI tape;

		public SPC(QOC eventInfo, Action onContinue, Action onSelectBat)
		{
			this.eventInfo = eventInfo;
			this.onContinue = onContinue;
			this.onSelectBat = onSelectBat;
		}

		/// <summary>
		/// The click plays the ES.MB.MB sound and then calls onSelect.
		/// </summary>
		private static QD CreateBatSelector(QD parent, SM atlas, Action onSelect)
		{
			var icon = YL.LR(atlas.VB, HR.BB, null, "BatSelectorIcon", new QG(VG.BB(VG.BB(730f)), WG.BB(WG.BB(286f))), null, 3f, parent, 0f, YM.BB, 1f);
			JI.JB(icon, () =>
			{
				ES.MB.MB().WB(0f);
				onSelect();
			});
			return icon;
		}
		/// <summary>
		/// Renders the title text into a texture with a temporary XSC, which the using block
		/// disposes after GB returns. The texture is kept on a new material tinted with _Color and
		/// _Color2, and size is passed to the renderer's last parameter.
		/// </summary>
		private static void CreateEventTitle(QD parent, string title, float size)
		{
			var material = new Material(XQ.BP.AP.IB);

			using (var renderer = new XSC(null, null, null))
			{
				renderer.FB(UG.CB(new UG(0f, 0f)), title, XQ.AO.TC, Color.white, null, TextAnchor.UpperLeft, null, size);
				material.mainTexture = renderer.GB();
			}

			material.SetColor("_Color", XJ.FB(17f, 210f, 243f, 255f));
			material.SetColor("_Color2", XJ.FB(3f, 119f, 202f, 255f));

			YL.LR(material, GD.AB(material.mainTexture), BM.FB, "EventTitle", UG.CB(new UG(228f, 134f)), null, null, false, 4f, parent, 1f, YM.BB, 1f);
		}
		private static void CreateEventTypeTitle(QD parent, string title, QG position)
		{
			RND.LR("EventTypeTitle", title, XQ.AO.WN.XC, position, parent, 3f, 1f, YM.BB);
		}
		private static void CreatePanel(QD parent)
		{
			var material = new Material(XQ.BP.AP.NB);
			material.SetTexture("_MainTex", XQ.WQ.FP.DP.AB);
			material.SetTexture("_SubTex", XQ.WQ.FP.DP.DB);
			material.SetFloat("_XVert", VG.BB(VG.BB(212f)));
			EZB.LR(UG.CB(new UG(0f, 74f)), 24, 10, material, "Panel", parent, 0f, null);
		}
		private static void CreateDetails(QD parent, BVB details, float x)
		{
			new AVB(details)
			{
				UL = parent,
				VL = UG.CB(new UG(x, 240f))
			};
		}
		/// <summary>
		/// The tape image and its text share one group, so the group's position, depth, rotation
		/// and starting value of 0 apply to both.
		/// </summary>
		private static KI CreateTape(QD parent, SM atlas, string text)
		{
			var group = new KI("TapeGroup", null, null, null, null, 0f)
			{
				UL = parent,
				VL = UG.CB(new UG(-10f, 419f)),
				BM = 4f
			};

			YL.LR(atlas.VB, HR.MB, BM.FB, "Tape", null, null, 0f, group, 1f, YM.BB, 1f);
			VD.LR("EventFinishValue", text, XQ.AO.IB(1f, null), Color.white, group, UG.CB(new UG(292f, 14f)), 4f, null, TextAnchor.UpperCenter, TextAlignment.Center, 10f, 1f, null, global::CCText.BoundingMode.Words);

			group.XL = LK.KB(new Vector3(0f, 0f, 354f));

			ZJ.VB(group, 0f, true);
			return group;
		}

		/// <summary>
		/// Fades the tape and selector to 0 over 0.4. onComplete runs when the JI.MB tween on the
		/// view ends, and the sound is started with 0.4 passed to WB.
		/// </summary>
		public void OB(Action onComplete)
		{
			this.continueButton.ZO(0f, 0.4f);
			ZJ.EB(this.tape, 0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.4f, null, null);
			ZJ.EB(this.batSelector, 0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.4f, null, null);

			JI.MB(this.view, 0.3f, iTween.EaseType.linear, 0.5f, null, iTween.LoopType.none, onComplete);
			ES.MB.NB().WB(0.4f);
		}

		/// <summary>
		/// Slides the view to -WNF.OB with easeInQuad over 0.4, then calls onComplete.
		/// </summary>
		public void PB(Action onComplete)
		{
			this.continueButton.ZO(0f, 0.4f);
			JI.QB(this.view, null, iTween.EaseType.easeInQuad, null, null, 0.4f, (float)-WNF.OB, null, null, iTween.LoopType.none, onComplete, null);
			ES.MB.NB().WB(0.1f);
		}

		/// <summary>
		/// ResetLayout runs first, so each entry starts from the same offsets with the tape and
		/// selector hidden, even after OB or PB moved them. The tape fades in after 0.5, the button
		/// receives onComplete, and the selector follows after 0.75.
		/// </summary>
		public void QB(Action onComplete)
		{
			SLD.DB(this.eventInfo.get_CC());
			this.ResetLayout();

			JI.QB(this.view, null, iTween.EaseType.easeInOutQuad, null, null, 0.5f, null, OG.BB(OG.BB(60f)), null, iTween.LoopType.none, null, null);
			ZJ.EB(this.tape, 1f, 0.5f, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.3f, null, null);

			this.continueButton.XO(0.5f, 0.4f, onComplete);

			ZJ.EB(this.batSelector, 1f, 0.75f, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.3f, null, null);
			ES.MB.ED().WB(0f);
		}

		public void Dispose()
		{
			UJ.AB(this.atlas);
			UJ.AB(this.tape);
			UJ.AB(this.view);
			UJ.AB(this.continueButton);
		}
		public void RB()
		{
			this.view = new KI("EventDetails", null, null, null, null, 0f);
			this.view.VM = 1f;

			this.atlas = new TM(XQ.BP.BB, XQ.WQ.FP.CD, null).RB();
			CreatePanel(this.view);
			CreateEventTypeTitle(this.view, this.eventInfo.get_UB(), this.eventInfo.get_VB());
			CreateDetails(this.view, this.eventInfo.get_ZB(), this.eventInfo.get_AC());
			CreateEventTitle(this.view, this.eventInfo.get_SB(), this.eventInfo.get_TB());

			this.batSelector = this.eventInfo.get_RB() ? CreateBatSelector(this.view, this.atlas, this.onSelectBat) : new OH();

			// The get_PB() object adds its own content to the view using the atlas material.
			this.eventInfo.get_PB().BB(this.view, this.atlas.VB);

			this.tape = CreateTape(this.view, this.atlas, this.eventInfo.get_BC());

			this.continueButton = PCD.MU(this.onContinue, OG.BB(OG.BB(84f)), null, 0f);

			this.ResetLayout();
		}

		/// <summary>
		/// Shared by RB and QB: puts the view back at its starting offsets and sets the tape and
		/// selector to 0.
		/// </summary>
		private void ResetLayout()
		{
			this.view.EM = (float)NG.BB(NG.BB(54f));
			this.view.FM = -(float)OG.BB(OG.BB(600f));

			ZJ.VB(this.tape, 0f, false);
			ZJ.VB(this.batSelector, 0f, false);
		}
	}
}
