/*
 * A HUD that adds one floating text label for penalty and bonus messages. Showing a message resets
 * the label's position and scale, sets its colour and text, and starts three tweens that share the
 * 1.8 and 0.7 values. The first tween calls HideLabel when it completes, and the third aims at 1.5
 * times the original scale. The EC hook hides the label as well.
 */
using System;
using UnityEngine;
using Dalvitro.Collections;
using Dalvitro.Runtime;
using Dalvitro.Utilities;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class ZTC : QEC
	{
		private readonly VD label;
		private readonly Vector3 labelScale;

		public ZTC(PKC a_layout, Action a_first, Action a_second) : base(a_layout, a_first, a_second)
		{
			this.label = CreateLabel();
			// The scale at creation is kept so each message starts from it. The third tween leaves
			// the label at 1.5 times that size.
			this.labelScale = this.label.YL;
			this.label.KM(0f);
		}

		protected override void BC()
		{
			YED.BC(this.DB.QB);
			YED.KC(this.DB.QB);
			YED.RC(this.DB.QB.ZC);
		}

		protected override void EC()
		{
			base.EC();
			ZJ.XB(this.label, true);
			this.label.KM(0f);
		}

		public void GE(float a_seconds)
		{
			// A value of 3 gives the text "3s penalty", coloured from the code d81400.
			string text = JK.BB("{0}s penalty", new object[] { a_seconds });
			this.ShowLabel(text, XJ.EB("d81400"));
		}

		public void HE(int a_seconds)
		{
			string text = JK.BB("{0}s bonus", new object[] { a_seconds });
			this.ShowLabel(text, XJ.EB("16ae48"));
		}

		private void ShowLabel(string a_text, Color a_color)
		{
			ZJ.XB(this.label, true);
			// The position is set again on every call, at WNF.OB / 2 across. A message shown while
			// another is still moving therefore starts from the same place.
			this.label.VL = QG.LB(new QG(WNF.OB / 2f, (float)OG.BB(OG.BB(240f))));
			this.label.YL = this.labelScale;
			ZJ.VB(this.label, 1f, false);
			this.label.NR = a_color;
			this.label.PR = a_text;
			this.label.LM(0f);

			float animationDuration = 1.8f;
			float distanceAnimationDuration = 0.7f;

			ZJ.EB(this.label, new float?(0f), new float?(animationDuration), iTween.EaseType.linear, null, true, iTween.LoopType.none, null, new float?(distanceAnimationDuration), null, new Action(HideLabel));
			ZJ.FB(this.label, new float?(animationDuration), iTween.EaseType.linear, true, null, null, new float?(distanceAnimationDuration), null, new float?(WG.BB(WG.BB(150f))), null, iTween.LoopType.none, null);
			ZJ.UB(this.label, new float?(animationDuration), new Vector3?(this.labelScale * 1.5f), new float?(distanceAnimationDuration), iTween.EaseType.linear, null);
		}

		void HideLabel()
		{
			this.label.KM(0f);
		}

		private static VD CreateLabel()
		{
			string name = "MostReturnsLabel";
			string text = string.Empty;
			// The text stays empty until ShowLabel sets it, and the constructor hides the label
			// right after creating it.
			UYB style = XQ.AO.QB(0.3f, new Color?(Color.black));
			Color? color = new Color?(Color.white);

			VD result = VD.LR(name
				, text
				, style
				, color
				, null
				, null
				, 1f
				, null
				, TextAnchor.MiddleCenter // anchor
				, TextAlignment.Center    // alignment
				, 10f
				, 1f
				, null
				, default(CCText.BoundingMode));

			return result;
		}
	}
}
