/*
 * Builds and animates a boost reward panel. OB creates a root with GM set to 21, a material, and a
 * 21 by 12 panel holding a graphic, a title, two paragraphs, the boost amount and a continue
 * button, then sets panel.FM to -WNF.NB. MB adds a backdrop, tweens the panel with ease-out over
 * 0.4 seconds and calls ES.MB.ZC().WB(0). NB fades the backdrop, calls ES.MB.FD().WB(0) and tweens
 * root with ease-in. OB must run first, and MB must run before NB, which uses backdrop.
 */
using System;
using Dalvitro.Unity.Frontend;
using Lanrimex.Unity.Core;
using Lanrimex.Unity.Core.Frontend;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class RCB : IDisposable
	{
		private readonly int amount;
		private readonly Action continueAction;
		
		private QD root;
		private SM material;
		private EMD.BMD backdrop;
		private EZB panel;

		/// <summary>
		/// OB shows boostAmount after a plus sign, so 50 reads as +50.
		/// </summary>
		public RCB(int boostAmount, Action onContinue)
		{
			amount = boostAmount;
			continueAction = onContinue;
		}
		
		/// <summary>
		/// Places LR.AB at (600, 146) and the white, left-anchored text at (642, 170), offset by
		/// (42, 24) from the graphic, both at depth 5.
		/// </summary>
		private static void AddBoost(QD parent, SM boostMaterial, string text)
		{
			var graphicName = "BoostGraphic";
			var graphicMaterial = boostMaterial.VB;
			var graphic = LR.AB;
			var graphicParent = parent;
			YL.LR(graphicMaterial, graphic, null, graphicName, UG.CB(new UG(600.0F, 146.0F)), null, 5.0F, graphicParent, 1.0F, YM.AB, 1.0F);
			string textName = "BoostText";
			string boostText = text;
			var font = XQ.AO.TB(0.5F, null);
			var white = UnityEngine.Color.white;
			var textParent = parent;
			var position = UG.CB(new UG(642.0F, 170.0F));
			var textAlignment = UnityEngine.TextAlignment.Left;
			var textAnchor = UnityEngine.TextAnchor.UpperLeft;
			VD.LR(textName, boostText, font, white, textParent, position, 5.0F, null, textAnchor, textAlignment, 5.0F, 1.0F, null, CCText.BoundingMode.Margins);
		}
		
		private static void AddContinueButton(QD parent, Action onContinue)
		{
			string buttonName = "Continue";
			string buttonText = "continue";
			var font = XQ.AO.WN.HD;
			var position = UG.CB(new UG(336.0F, 272.0F));
			float depth = 5.0F;
			JI.JB(RND.LR(buttonName, buttonText, font, position, parent, depth, 1.0F, YM.AB), onContinue);
		}
		
		/// <summary>
		/// Returns a bare 21 by 12 panel at (106, 76); the continue button added later is the
		/// view's only bound action.
		/// </summary>
		private static EZB CreatePanel(QD parent)
		{
			string panelName = "Panel";
			return EZB.ZS(MG.CB(new MG(106.0F, 76.0F)), 21, 12, parent, panelName, 1.0F);
		}
		
		private static void AddGraphic(QD parent, SM graphicMaterial)
		{
			string graphicName = "Graphic";
			var target = parent;
			var graphic = LR.BB;
			YL.LR(graphicMaterial.VB, graphic, null, graphicName, UG.CB(new UG(8.0F, 12.0F)), null, 5.0F, target, 1.0F, YM.AB, 1.0F);
		}
		
		/// <summary>
		/// Both paragraphs share font MC, size 12.5, scale 0.85 and x 245, and sit 70 apart at y
		/// 125 and 195.
		/// </summary>
		private static void AddParagraphs(QD parent)
		{
			string firstName = "Para1";
			var firstPosition = UG.CB(new UG(245.0F, 125.0F));
			var firstParent = parent;
			float firstDepth = 5.0F;
			var firstFont = XQ.AO.MC;
			float firstSize = 12.5F;
			float firstScale = 0.85F;
			VD.LR(firstName, "Phew! Looks like you've put in some serious Career time!", firstFont, null, firstParent, firstPosition, firstDepth, null, UnityEngine.TextAnchor.UpperLeft, UnityEngine.TextAlignment.Left, firstSize, firstScale, null, CCText.BoundingMode.Margins);
			string secondName = "Para2";
			var secondPosition = UG.CB(new UG(245.0F, 195.0F));
			var secondParent = parent;
			float secondDepth = 5.0F;
			var secondFont = XQ.AO.MC;
			float secondSize = 12.5F;
			float secondScale = 0.85F;
			VD.LR(secondName, "Wiff Waff rewards hard work,\nso here's some lovely BOOST.\nYou earned it!", secondFont, null, secondParent, secondPosition, secondDepth, null, UnityEngine.TextAnchor.UpperLeft, UnityEngine.TextAlignment.Left, secondSize, secondScale, null, CCText.BoundingMode.Margins);
		}
		
		private static void AddTitle(QD parent)
		{
			string titleName = "Title";
			string titleText = "Workin' it!";
			var font = XQ.AO.WN.ID;
			var position = UG.CB(new UG(320.0F, 28.0F));
			RND.LR(titleName, titleText, font, position, parent, 5.0F, 1.0F, YM.AB);
		}
		
		public void MB(Action a)
		{
			// Stored so NB can fade it; NB run before MB would find it null.
			backdrop = EMD.AB(0.0F, 0.4F, 0.85F, null, 20.0F, null, null);
			JI.QB(panel, null, iTween.EaseType.easeOutQuad, null, null, new float?(0.4F), null, OG.BB(OG.BB(120.0F)), null, iTween.LoopType.none, a, null);
			ES.MB.ZC().WB(0.0F);
		}

		public void NB(Action a)
		{
			backdrop.CB(0.0F, 0.4F);
			ES.MB.FD().WB(0.0F);
			// NB tweens root but MB tweens panel, so the exit moves the whole view while the entry
			// moves only the panel.
			ZJ.JB(root, null, iTween.EaseType.easeInQuad, null, null, null, new float?(0.4F), null, WNF.NB, null, null, iTween.LoopType.none, a, null);
		}
		
		public void Dispose()
		{
			PM.AB(material);
			UJ.AB(root);
			UJ.AB(panel);
		}
		
		public void OB()
		{
			root = new KI("RandomBoostGiveaway", null, new QG(0.0F, 0.0F), null, null, 0.0F);
			root.GM = 21.0F;
			material = new TM(XQ.BP.AB, XQ.WQ.RB, null).RB();
			panel = CreatePanel(root);
			AddGraphic(panel, material);
			AddTitle(panel);
			AddParagraphs(panel);
			AddBoost(panel, material, "+" + amount);
			AddContinueButton(panel, continueAction);
			panel.FM = -WNF.NB;
		}
	}
}
