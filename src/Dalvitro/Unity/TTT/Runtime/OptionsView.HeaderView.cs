using System;
using Dalvitro.Unity.Frontend;
using Dalvitro.Unity.TTT.Frontend;
using Lanrimex.Core;
using Lanrimex.Unity.Core;
using Lanrimex.Unity.Core.Frontend;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class JCB : IDisposable
	{
		private readonly Action closeAction;
		private readonly Action leftButtonAction;
		private readonly Action centreButtonAction;
		private readonly Action rightButtonAction;
		
		private KI root;
		private EZB panel;
		private SM material;
		private EMD.BMD backdrop;

		public JCB(Action onClose, Action onLeftButton, Action onCentreButton, Action onRightButton)
		{
			closeAction = onClose;
			leftButtonAction = onLeftButton;
			centreButtonAction = onCentreButton;
			rightButtonAction = onRightButton;
		}
		
		/// <summary>
		/// Uses buttonMaterial.VB and the given sprite at horizontal position x, with a fixed 180
		/// passed twice through WG.BB and a depth of 6, then hands the result and onClick to JI.JB.
		/// </summary>
		private static void AddButton(QD parent, SM buttonMaterial, float x, YH graphic, Action onClick)
		{
			var buttonName = "Button";
			var target = parent;
			var sprite = graphic;
			JI.JB(YL.LR(buttonMaterial.VB, sprite, null, buttonName, new QG(x, WG.BB(WG.BB(180.0F))), null, 6.0F, target, 1.0F, YM.AB, 1.0F), onClick);
		}
		
		/// <summary>
		/// Makes a 24 by 15 panel at (50, 76), then a 68 by 68 close button at (816, -26) drawn
		/// with the panel's own MR material and bound to onClose through JI.KB; only the panel is
		/// returned.
		/// </summary>
		private static EZB CreatePanel(QD parent, Action onClose)
		{
			string panelName = "Panel";
			var target = parent;
			var createdPanel = EZB.ZS(UG.CB(new UG(50.0F, 76.0F)), 24, 15, target, panelName, 1.0F);
			string buttonName = "CloseButton";
			QG? position = UG.CB(new UG(816.0F, -26.0F));
			QD buttonParent = createdPanel;
			var panelMaterial = createdPanel.MR;
			float depth = 2.0F;
			var closeButton = YL.LR(panelMaterial, EI.CB(new EI(68.0F, 68.0F)), BM.FB, buttonName, position, UG.CB(new UG(0.0F, 60.0F)), null, false, depth, buttonParent, 1.0F, YM.AB, 1.0F);
			JI.KB(closeButton, onClose);
			return createdPanel;
		}
		
		private static void AddPicture(QD parent, SM pictureMaterial)
		{
			string pictureName = "Picture";
			var target = parent;
			var graphic = BR.BB;
			YL.LR(pictureMaterial.VB, graphic, null, pictureName, UG.CB(new UG(8.0F, 12.0F)), null, 5.0F, target, 1.0F, YM.AB, 1.0F);
		}
		
		private static void AddStrap(QD parent)
		{
			string strapName = "Strap";
			string strapText = "drop by, say hi!";
			var font = XQ.AO.SC;
			var position = UG.CB(new UG(610.0F, 75.0F));
			var textAnchor = UnityEngine.TextAnchor.UpperCenter;
			var textAlignment = UnityEngine.TextAlignment.Center;
			float depth = 6.0F;
			VD.LR(strapName, strapText, font, null, parent, position, depth, null, textAnchor, textAlignment, 10.0F, 1.0F, null, CCText.BoundingMode.Margins);
		}
		
		private static void AddTitle(QD parent)
		{
			string titleName = "Title";
			string titleText = "credits";
			var font = XQ.AO.WN.XC;
			var position = UG.CB(new UG(13.0F, -60.0F));
			RND.LR(titleName, titleText, font, position, parent, 6.0F, 1.0F, YM.AB);
		}
		
		private static void AddVersion(QD parent)
		{
			string versionName = "Version";
			string versionText = "Version " + GNB.RB;
			var font = XQ.AO.CD;
			var position = UG.CB(new UG(610.0F, 340.0F));
			var textAnchor = UnityEngine.TextAnchor.UpperCenter;
			var textAlignment = UnityEngine.TextAlignment.Center;
			float depth = 6.0F;
			VD.LR(versionName, versionText, font, null, parent, position, depth, null, textAnchor, textAlignment, 10.0F, 1.0F, null, CCText.BoundingMode.Margins);
		}
		
		private static void AddCopyright(QD parent)
		{
			string copyrightName = "Lanrimex";
			string copyrightFormat = "Lanrimex Limited {0}\nAll rights reserved";
			var font = XQ.AO.ZC;
			var position = UG.CB(new UG(610.0F, 390.0F));
			var textAnchor = UnityEngine.TextAnchor.UpperCenter;
			var textAlignment = UnityEngine.TextAlignment.Center;
			float depth = 6.0F;
			VD.LR(copyrightName, JK.BB(copyrightFormat, new object[]{GNB.DB}), font, null, parent, position, depth, null, textAnchor, textAlignment, 10.0F, 1.0F, null, CCText.BoundingMode.Margins);
		}
		
		public void PB(Action a)
		{
			// Kept in a field so QB can fade it with CB(0, 0.4).
			backdrop = EMD.AB(0.0F, 0.4F, 0.8F, null, 0.0F, null, null);
			JI.QB(root, null, iTween.EaseType.easeOutQuad, null, null, new float?(0.4F), null, OG.BB(OG.BB(0.0F)), null, iTween.LoopType.none, a, null);
		}

		public void QB(Action a)
		{
			backdrop.CB(0.0F, 0.4F);
			// Targets WNF.NB, the opposite of the -WNF.NB that RB gives root.FM, and passes a as
			// the tween callback.
			JI.QB(root, null, iTween.EaseType.easeInQuad, null, null, new float?(0.4F), null, WNF.NB, null, iTween.LoopType.none, a, null);
		}
		
		public void Dispose()
		{
			// backdrop is only assigned in PB, and the other three fields are assigned in RB.
			UJ.AB(backdrop);
			UJ.AB(material);
			UJ.AB(panel);
			UJ.AB(root);
		}

		public void RB(Action a)
		{
			// The three buttons sit 130 apart at x 430, 560 and 690, bound in that order to the
			// left, centre and right actions.
			root = new KI("OptionsControlsView", null, MG.CB(new MG(0.0F, 0.0F)), null, null, 0.0F);
			material = new TM(XQ.BP.AB, XQ.WQ.FP.AD, null).RB();
			panel = CreatePanel(root, closeAction);
			AddPicture(panel, material);
			AddTitle(panel);
			AddStrap(panel);
			AddButton(panel, material, VG.BB(VG.BB(430.0F)), BR.DB, leftButtonAction);
			AddButton(panel, material, VG.BB(VG.BB(560.0F)), BR.CB, centreButtonAction);
			AddButton(panel, material, VG.BB(VG.BB(690.0F)), BR.AB, rightButtonAction);
			AddVersion(panel);
			AddCopyright(panel);
			// Sets the starting value before PB, whose tween passes zero.
			root.FM = -WNF.NB;
			a();
		}
	}
}
