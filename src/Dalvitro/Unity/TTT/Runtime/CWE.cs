/*
 * Drives a quick-game setup screen. KS builds two materials, the root object YC, a mode picker, an
 * opponent picker and a panel with two labels, and DR releases them. AP and US hide the screen,
 * AnimateIn reveals it in stages, and TS routes through a profile dialog. Changes to settings flow
 * into one match summary: ShowMatchSummary displays it first, and UpdateMatchSummary refreshes it
 * after that.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	using Dalvitro.Unity.TTT.Multiplayer;
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using Lanrimex.Core;
	using UnityEngine;
	
	public sealed partial class CWE : CPE<WVE>, XVE, MX, VW, BW
	{
		public readonly FXE JH;
		
		private readonly FW backdrop;
		
		private readonly KXE menuTexts;
		
		private readonly RAB profileFactory;
		
		private readonly SXE texts;
		
		private readonly GWE settings;
		
		private VVE modePicker;
		
		public HM MH;
		
		private LL bestOfLabel;
		
		private PID panel;
		
		public AI YC;
		
		private HM glowstickMaterial;
		
		private PAB profileDialog;
		
		private JWE opponentPicker;
		
		/// <summary>
		/// Registers itself on p through RD before ZCB is called with p.NG.
		/// </summary>
		public CWE(RAB i, FW n, GWE o, WVE p, SXE q, KXE r, FXE s)
			: base(p)
		{
			this.profileFactory = i;
			this.backdrop = n;
			this.settings = o;
			this.texts = q;
			this.menuTexts = r;
			this.JH = s;
			p.RD = this;
			this.ZCB(p.NG);
		}
		
		/// <summary>
		/// Panel and backdrop fade over 0.4 s while YC tweens for the same 0.4 s. EQ and the
		/// callback i run only from the tween's completion delegate, so they happen after the exit
		/// animation.
		/// </summary>
		public void AP(Action i = null)
		{
			DQ();
			this.XCB();
			this.panel.XQ(0f, 0.4f);
			this.backdrop.OB(0f, null);
			AI yC = this.YC;
			float? num = 0.4f;
			ZH.MB(yC, null, global::iTween.EaseType.easeInQuad, num, null, global::iTween.LoopType.none, delegate
			{
				this.EQ();
				ZF.BB(i);
			});
			(TR.MB.ED()).WB(0f);
		}
		
		public void LP()
		{
			HJB.EB("QuickGame1PBasicSetupController");
			DID.ZHD.HB.CM = OPC.BB;
			DID.ZHD.EB.CM = OPC.AB;
			this.ShowMatchSummary();
			this.opponentPicker.RB();
			this.modePicker.NB();
			this.panel.VQ(0f, 0.4f, true);
			this.backdrop.QB();
		}
		
		public void TS()
		{
			KID.GB();
			DQ();
			this.backdrop.OB(null);
			// OnProfileCreated is the dialog's completion path: it frees the dialog, shows the
			// summary again and calls EQ.
			this.profileDialog = this.profileFactory.CreateProfile(this.settings.GC, new Action(this.OnProfileCreated));
			this.profileDialog.OO = 10f;
			this.profileDialog.RO(base.EQ);
		}
		
		public void US(Action i)
		{
			DQ();
			this.XCB();
			(TR.MB.HD()).WB(0f);
			BJ.AB(0.5f).BB(i);
		}
		
		public void WS()
		{
			this.settings.PC();
			this.modePicker.PB();
		}
		
		public void XS()
		{
			this.settings.SC();
			VE.OG(this.settings.DC, this.settings.TB);
			this.opponentPicker.TB();
			// ShowMatchSummary sets OC to true. Once a summary has been shown, later changes
			// refresh it in place with KID.LB instead of showing it again.
			if (this.settings.OC)
			{
				this.UpdateMatchSummary();
			}
			else
			{
				this.ShowMatchSummary();
			}
		}
		
		protected override void JS(Action i)
		{
			HJB.EB("QuickGame1PBasicSetupController");
			OJ.AB(this.UFB(delegate
			{
				this.EQ();
				ZF.BB(i);
			}));
		}
		
		/// <summary>
		/// Releases what KS and TS create: YC, the panel, the profile dialog and the opponent
		/// picker through IJ, and both materials through EM.
		/// </summary>
		protected override void DR()
		{
			IJ.AB(this.YC);
			IJ.AB(this.panel);
			IJ.AB(this.profileDialog);
			IJ.AB(this.opponentPicker);
			EM.AB(this.glowstickMaterial);
			EM.AB(this.MH);
		}
		
		protected override void KS()
		{
			// The materials are created before CreatePanel, which reads glowstickMaterial.OB and
			// MH.OB for its two labels.
			this.glowstickMaterial = new IM(LQ.LO.AB, LQ.KQ.OO.XD).LB();
			this.MH = new IM(LQ.LO.BB, LQ.KQ.OO.KE).LB();
			AI yC = (this.YC = new AI("QuickGame", null, EG.CB(new EG(0f, 0f)), null, null, this.OO + 1f));
			this.modePicker = new VVE(this, this.settings, this.VE);
			this.modePicker.OB();
			this.opponentPicker = new JWE(this, this.settings, this.VE, this.texts);
			this.opponentPicker.SB();
			this.CreatePanel();
			FK.JB(yC, NL.ML.AB);
		}
		
		/// <summary>
		/// Staggered reveal: the summary and opponent picker start at once, the mode picker 0.1 s
		/// later, and the panel 0.7 s after that. So i reaches the panel's show call about 0.8 s
		/// in.
		/// </summary>
		private IEnumerator AnimateIn(Action i)
		{
			this.ShowMatchSummary();
			this.opponentPicker.QB();
			yield return new WaitForSeconds(0.1f);
			this.modePicker.MB();
			(TR.MB.GE()).WB(0.1f);
			yield return new WaitForSeconds(0.7f);
			this.panel.VQ(0f, 0.4f, true, i);
			this.backdrop.QB();
		}
		
		private void CreatePanel()
		{
			this.panel = PID.ZX(new Action(this.OnInfoPressed), this.menuTexts.OB.IB, new float?(NG.BB(NG.BB(420f))), null, new float?(140f), new float?(OG.BB(OG.BB(50f))), null, this.OO + 3f);
			LL.XR(this.glowstickMaterial.OB, YQ.HB, null, "Glowstick", MG.CB(new MG(96f, 10f)), true, 1f, this.panel);
			LL label = LL.XR(this.MH.OB, this.settings.XB, null, "BestOf", MG.CB(new MG(14f, 10f)), null, 1f, this.panel);
			this.bestOfLabel = label;
			ZH.JB(label, new Action(this.OnBestOfPressed));
		}
		
		private void OnInfoPressed()
		{
			VE.OG(this.settings.DC, this.settings.TB);
			VE.WF();
		}
		
		private void OnBestOfPressed()
		{
			// XB is read again after QC so the label text matches the changed setting.
			this.settings.QC();
			VE.LG(this.settings.WB);
			if (this.settings.OC)
			{
				this.UpdateMatchSummary();
			}
			else
			{
				this.ShowMatchSummary();
			}
			(TR.MB.CB()).WB(0f);
			this.bestOfLabel.HS = this.settings.XB;
		}
		
		private void OnProfileCreated()
		{
			this.backdrop.QB();
			this.ShowMatchSummary();
			IJ.AB(this.profileDialog);
			this.opponentPicker.PB.NB();
			this.EQ();
		}
		
		private void ShowMatchSummary()
		{
			this.settings.OC = true;
			// The summary text is texts.DB.IB formatted by XJ.BB with JC, EC and WB in that order.
			// UpdateMatchSummary passes the same three arguments.
			KID.DB(XJ.BB(this.texts.DB.IB, new object[3]
			{
				this.settings.JC,
				this.settings.EC,
				this.settings.WB
			}));
		}
		
		private void UpdateMatchSummary()
		{
			KID.LB(XJ.BB(this.texts.DB.IB, new object[3]
			{
				this.settings.JC,
				this.settings.EC,
				this.settings.WB
			}));
		}
	}
}
