/*
 * Builds and animates a prompt asking the player to rate the game or send an email. UB creates the
 * whole object tree under a root named RateUs. SB plays the entry, TB plays the exit, and Dispose
 * releases the shared material and the created objects. UB must run before SB, because SB tweens
 * panel and checks neverPanel. SB must run before TB, because TB reuses the fadeTween that SB
 * stores. The never panel exists only when showNever was true at construction, and it changes the
 * entry offset and how onDone is reached.
 */
using System;
using System.Collections;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class JZB : IDisposable
	{
		private readonly bool showNever;
		private readonly Action onEmail;
		private readonly Action onLater;
		private readonly Action onNever;
		private readonly Action onRate;
		private QD root;
		private SM material;
		private EMD.BMD fadeTween;
		private PCD neverPanel;
		private EZB panel;
		/// <summary>
		/// Only stores the flag and the callbacks; nothing is created until UB runs.
		/// </summary>
		public JZB(bool showNever, Action onNever, Action onEmail, Action onRate, Action onLater)
		{
			this.showNever = showNever;
			this.onNever = onNever;
			this.onEmail = onEmail;
			this.onRate = onRate;
			this.onLater = onLater;
		}
		private static void CreateButtons(QD parent, Action onEmail, Action onLater, Action onRate)
		{
			const String emailName = "EmailButton";
			JI.JB(RND.LR(emailName, "email", XQ.AO.WN.YC, UG.CB(new UG(272f, 300f)), parent, 5f, 1f, YM.Y_Axis), onEmail);
			const String rateName = "RateButton";
			JI.JB(RND.LR(rateName, "rate us", XQ.AO.WN.YC, UG.CB(new UG(489f, 299f)), parent, 5f, 1f, YM.X_Axis), onRate);
			const String laterName = "LaterButton";
			JI.JB(RND.LR(laterName, "later", XQ.AO.WN.YC, UG.CB(new UG(694f, 300f)), parent, 5f, 1f, YM.Z_Axis), onLater);
		}
		private static PCD CreateNeverPanel(QD parent, Action onNever)
		{
			const String panelName = "NeverPanel";
			var result = PCD.IU(panelName, 230f, 64f.BB().BB(), parent, 5f);
			// The never button is created with a null parent and only then passed to result.HM,
			// unlike the other buttons, which receive panel when they are created.
			var button = RND.LR("Never", "never", XQ.AO.WN.ID, UG.CB(new UG(22f, 0f)), null, 0f, 1f, YM.Y_Axis);
			result.HM(button);
			button.BM = 1f;
			button.AM = 13f.BB().BB();
			JI.KB(button, onNever);
			return result;
		}
		private static EZB CreatePanel(QD parent)
		{
			const String panelName = "Panel";
			return EZB.ZS(MG.CB(new MG(106f, 76f)), 21, 12, parent, panelName, 1f);
		}
		private static void CreateGraphic(QD parent, SM graphicMaterial)
		{
			const String graphicName = "Graphic";
			YL.LR(graphicMaterial.VB, MR.AB, null, graphicName, UG.CB(new UG(8f, 12f)), null, 5f, parent, 1f, YM.Y_Axis, 1f);
		}
		private static void CreateStars(QD parent, SM starMaterial)
		{
			const String star1 = "Star1";
			YL.LR(starMaterial.VB, MR.BB, null, star1, UG.CB(new UG(247f, 320f)), null, 5f, parent, 1f, YM.Y_Axis, 1f);
			const String star2 = "Star2";
			YL.LR(starMaterial.VB, MR.BB, null, star2, UG.CB(new UG(392f, 320f)), null, 5f, parent, 1f, YM.Y_Axis, 1f);
			const String star3 = "Star3";
			YL.LR(starMaterial.VB, MR.BB, null, star3, UG.CB(new UG(560f, 320f)), null, 5f, parent, 1f, YM.Y_Axis, 1f);
			const String star4 = "Star4";
			YL.LR(starMaterial.VB, MR.BB, null, star4, UG.CB(new UG(690f, 320f)), null, 5f, parent, 1f, YM.Y_Axis, 1f);
		}
		private static void CreateParagraphs(QD parent)
		{
			// The store name fills the {0} placeholder of the second paragraph; the other two
			// paragraphs are fixed text.
			var storeName = OD.DB<EV>().KB;
			const String para1 = "Para1";
			VD.LR(para1, "We hope you're enjoying Table Tennis Touch!", XQ.AO.MC, null, parent, UG.CB(new UG(245f, 108f)), 5f, null, TextAnchor.UpperLeft, TextAlignment.Left, 20f, 1f, null, default(CCText.BoundingMode));
			const String para2 = "Para2";
			VD.LR(para2, JK.BB("If you are, you can really help us by rating our\ngame on the {0}.  5 stars would be great!", new object[] { storeName }), XQ.AO.MC, null, parent, UG.CB(new UG(245f, 152f)), 5f, null, TextAnchor.UpperLeft, TextAlignment.Left, 20f, 1f, null, default(CCText.BoundingMode));
			const String para3 = "Para3";
			VD.LR(para3, "But if you think we can do better, please email\nus.  We'd love to hear from you.", XQ.AO.MC, null, parent, UG.CB(new UG(245f, 226f)), 5f, null, TextAnchor.UpperLeft, TextAlignment.Left, 20f, 1f, null, default(CCText.BoundingMode));
		}
		private static void CreateTitle(String title, QD parent)
		{
			const String titleName = "Title";
			RND.LR(titleName, title, XQ.AO.WN.ED, UG.CB(new UG(231f, 28f)), parent, 5f, 1f, YM.Y_Axis);
		}
		private static String GetGreeting()
		{
			var name = JPB.VB.UB;
			// The word there replaces a name equal to GNB.EB. Names of 8 or more characters get
			// the shorter opener Oh hi {0}!, and shorter names get Oh hello {0}!, so the fallback
			// there, at 5 characters, gives Oh hello there!
			if (name == GNB.EB)
			{
				name = "there";
			}
			var format = name.Length > 7 ? "Oh hi {0}!" : "Oh hello {0}!";
			return JK.BB(format, new object[] { name });
		}
		public IEnumerator SB(Action onDone)
		{
			// The offset passed into the panel tween is 76 when the never panel is shown and 120
			// without it.
			var offset = showNever ? 76f : 120f;
			fadeTween = EMD.AB(0f, 0.4f, 0.85f, null, 20f, null, null);
			JI.QB(panel, null, iTween.EaseType.easeOutQuad, null, null, 0.4f, null, OG.BB(OG.BB(offset)), null, iTween.LoopType.none, null, null);
			ES.MB.ZC().WB(0f);
			yield return new WaitForSeconds(0.3f);
			// neverPanel is built in UB only when showNever is true. Without it, onDone runs after
			// a further 0.1 s, 0.4 s in all; with it, onDone is handed to neverPanel.XO instead.
			if (SD.HR(neverPanel, null))
			{
				yield return new WaitForSeconds(0.1f);
				onDone();
			}
			else
			{
				neverPanel.XO(0f, 0.4f, onDone);
			}
		}
		public void TB(Action onDone)
		{
			// fadeTween is assigned only in SB, so SB must have run before this call.
			fadeTween.CB(0f, 0.4f);
			ES.MB.FD().WB(0f);
			// onDone is passed on to the root tween rather than called here.
			ZJ.JB(root, null, iTween.EaseType.easeInQuad, null, null, null, 0.4f, null, (float)WNF.NB, null, null, iTween.LoopType.none, onDone, null);
		}
		public void Dispose()
		{
			PM.AB<SM>(material);
			UJ.AB(root);
			UJ.AB(neverPanel);
			UJ.AB(panel);
		}
		public void UB()
		{
			root = new KI("RateUs", null, new QG(0f, 0f), null, null, 0f);
			root.GM = 21f;
			// One material serves the graphic and all four stars, so it is created before either
			// of them and released once in Dispose.
			material = new TM(XQ.BP.AB, XQ.WQ.FP.QD, null).RB();
			panel = CreatePanel(root);
			var greeting = GetGreeting();
			CreateGraphic(panel, material);
			CreateTitle(greeting, panel);
			CreateParagraphs(panel);
			CreateButtons(panel, onEmail, onLater, onRate);
			CreateStars(panel, material);
			if (showNever)
			{
				// The never panel is parented to root, while every other element is parented to
				// panel.
				neverPanel = CreateNeverPanel(root, onNever);
			}
			// Uses the negative of WNF.NB, the same value that TB passes for the root tween.
			panel.FM = (float)(-WNF.NB);
		}
	}
}
