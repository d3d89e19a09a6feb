/*
 * Runs a skin selection panel. NS builds a panel holding a 6×7 grid of tiles, a name label with a
 * skin preview, a close button and a sliding ticker with a prestige button; FR disposes what NS
 * built. The controller passed to the constructor is linked back through its RD property. It
 * receives tile clicks through PJ and close clicks through DF, and it calls back into the public
 * methods. MS opens the panel on the current selection and CP hides it. Overlays and dialogs sit
 * at QO plus rising offsets (10, 11, 15), so each draws above the panel root at QO+1.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	using Dalvitro.Unity;
	using Dalvitro.Unity.TTT;
	using Dalvitro.Unity.TTT.DTO;
	using System;
	using System.Collections.Generic;
	using UnityEngine;

	public sealed class FUF : KVE<CUF>, WCB, DUF, ZDB, QCB, IDisposable
	{
		/// <summary>
		/// Skins in tile order. CreateTiles reads the first 42 entries, so a shorter list throws
		/// ArgumentOutOfRangeException while the panel is built.
		/// </summary>
		private readonly List<OSF> skins;

		private readonly AHB dialogFactory;

		private readonly QUF texts;

		private readonly NSF data;

		private LSF skinHolder;

		private YHC batNameLabel;

		private HM tileAtlas;

		/// <summary>
		/// Skin currently shown in the name label and holder. HV compares against it to skip
		/// refreshes that would change nothing.
		/// </summary>
		private OSF displayedSkin;

		private BPD.APD backgroundFade;

		private BPD.APD overlayFade;

		private OD root;

		private HM atlas;

		private CHC panel;

		private LL prestigeButton;

		private XGB prestigeDialog;

		/// <summary>
		/// Starts as the data's LB and is replaced by GV. MS shows this skin each time the panel
		/// opens.
		/// </summary>
		private OSF selectedSkin;

		private List<PFF> tiles;

		private AI tickerGroup;

		public FUF(AHB i, NSF n, CUF o, QUF p)
            : base(o)
		{
			this.dialogFactory = i;
			this.data = n;
			this.skins = n.HB;
			this.selectedSkin = n.LB;
			this.texts = p;
			// Links the controller back to this view before DF is registered through NDB.
			o.RD = this;
			this.NDB(new Action(o.DF));
		}

		public void CP(Action i)
		{
			this.FQ();
			this.HidePanel(i);
		}

		public void BV()
		{
			this.FQ();
			this.HideTicker();
			// The overlay goes to QO+10, above the panel, while the ticker slides away. FV later
			// adjusts it with CB and brings the ticker back.
			this.overlayFade = BPD.BB(0f, 0.4f, 0.8f, this.QO + 10f, null, null);
		}

		public DCB CV(OSF i)
		{
			// Offer dialogs get QO+11 so they draw over the overlay that BV places at QO+10.
			return this.dialogFactory.CreatePointOfSaleOfferDialog(this.QO + 11f, this.data.GB, i.get_JB(), OL.EB);
		}

		public ECB DV(OSF i)
		{
			return new JFF(this.QO + 11f, this.data.GB, this.data.JB, this.texts, i, OL.EB);
		}

		public void EV()
		{
			TR.MB.VD().WB(0f);
		}

		public void FV()
		{
			this.overlayFade.CB(0.3f, 0.4f);
			// The chain runs ShowTicker and then GQ, pairing with the FQ call made in BV.
			KC.CB(1f).GB(new Action(this.ShowTicker)).GB(new Action(base.GQ)).FB(null);
		}

		public void GV(OSF i)
		{
			this.selectedSkin = i;
			// SelectTile runs first, then UnlockTile. Each acts on the tile whose GB matches the
			// skin's IB.
			KC.CB(1f).GB(delegate
			{
				this.SelectTile(i);
			}).GB(delegate
			{
				this.UnlockTile(i);
			}).FB(null);
		}

		public void HV(OSF i)
		{
			// A skin with the same IB as the displayed one leaves the label and holder alone. The
			// first call always refreshes, because displayedSkin starts null.
			bool flag = this.displayedSkin != null && i.get_IB() == this.displayedSkin.get_IB();
			if (!flag)
			{
				this.ShowSkinName(i);
				this.skinHolder.ACB(i.get_IB());
			}
		}

		protected override void MS(Action i)
		{
			// The current selection is reported to the controller and previewed before the panel
			// slides in, so the panel opens already showing that skin.
			this.YE.QJ(this.selectedSkin);
			this.HV(this.selectedSkin);
			// The background fade sits at QO, under the root placed at QO+1.
			this.backgroundFade = BPD.BB(0f, 0.4f, 0.9f, this.QO, null, null);
			ZH.QB(this.panel, null, iTween.EaseType.easeOutQuad, null, null, 0.4f, null, GG.BB(GG.BB(31f)), null, iTween.LoopType.none, i, null);
			this.ShowTicker();
			TR.MB.GD().WB(0f);
		}

		protected override void FR()
		{
			IJ.AB(this.root);
			IJ.AB(this.backgroundFade);
			IJ.AB(this.overlayFade);
			IJ.AB(this.prestigeDialog);
			// Relies on NS having run, since tiles is only created by CreateTiles.
			this.tiles.ForEach(delegate(PFF i)
			{
				IJ.AB(i);
			});
			EM.AB(this.atlas);
			EM.AB(this.tileAtlas);
			IJ.AB(this.skinHolder);
		}

		protected override void NS()
		{
			this.atlas = new IM(VE.BB, WE.GB.BB, null).LB();
			this.root = new AI("BatSkinSelector", null, null, null, null, this.QO + 1f);
			this.panel = JVF.LB(this.root, 0.32f, false, 25, 17, 0f, new IG((float)FG.BB(FG.BB(32f)), (float)(-VHG.PB)), "Vertical Red Black Panel");
			YHC.XR(this.texts.JB.IB, this.texts.JB.IB, XGC.QB, null, NG.BB(NG.BB(126f)), this.panel, MG.CB(new MG(-30f, -29f)), null, 2f + YHC.JU(0.1f), null, null, null, NG.BB(NG.BB(317f)), null, (GHC)15, (XHC)0, (ZHC)5, 13f, null, null, NG.BB(NG.BB(6.5f)), null, null, null, null, null, null, false);
			JVF.CB(this.panel, this.panel.YR, new Action(this.YE.DF), (MM)0, null, null, 2f, MG.CB(new MG(843f, -34f)), "CloseButton").GS = 1.2f;
			this.CreateTicker();
			this.CreateTiles();
			this.CreateBatName();
		}

		private void HidePanel(Action i)
		{
			this.LDB();
			this.backgroundFade.CB(0f, 0.4f);
			// The panel tweens past VHG.PB plus a scaled 100 with easeInQuad, and i runs when that
			// tween ends. The ticker returns to VHG.PB at the same time.
			ZH.QB(this.panel, null, iTween.EaseType.easeInQuad, null, null, 0.4f, null, VHG.PB + (float)OG.BB(OG.BB(100f)), null, iTween.LoopType.none, i, null);
			ZH.QB(this.tickerGroup, null, iTween.EaseType.easeOutQuad, null, null, 0.4f, null, (float)VHG.PB, null, iTween.LoopType.none, null, null);
			OOD.JB();
			TR.MB.FD().WB(0f);
		}

		private void CreateBatName()
		{
			this.batNameLabel = YHC.XR("bat name", string.Empty, null, LQ.JN.DB, NG.BB(NG.BB(30f)), this.panel, MG.CB(new MG(145f, 400f)), null, 2f + YHC.JU(0.1f), null, null, null, NG.BB(NG.BB(200f)), null, (GHC)19, (XHC)1, (ZHC)0, null, null, null, NG.BB(NG.BB(2.4f)), null, null, 1f, null, null, null, false);
			this.skinHolder = new LSF(MSF.EB(null), "BatSkinHolder", MG.CB(new MG(44f, 127f)), this.panel, 0f);
		}

		private void CreateTiles()
		{
			int num = 0;
			this.tileAtlas = new IM(VE.CB, WE.GB.BB, null).LB();
			this.tiles = new List<PFF>();
			for (int i = 0; i < 6; i++)
			{
				for (int j = 0; j < 7; j++)
				{
					// Tile k = row*7 + column takes skins[k]. For example, row 1, column 2 uses
					// skins[9] at (295+2*82, 26+1*82) = (459, 108).
					this.tiles.Add(new PFF(this.panel, this.tileAtlas, this.skins[num++], new MG(295 + j * 82, 26 + i * 82), new Action<OSF>(this.YE.PJ)));
				}
			}
		}

		private void CreateTicker()
		{
			this.tickerGroup = new AI("TickerGroup", null, null, this.root, null, 12f);
			this.prestigeButton = JVF.FB(this.tickerGroup, this.atlas.OB, MUE.GB, MG.CB(new MG(VHG.RB.JB + -2f, 0f)), null, default(Vector3), 2f, 1f, "Prestige", (MM)0);
			ZH.JB(this.prestigeButton, new Action(this.ShowPrestigeExplained));
			YHC.XR("Ticker", XJ.BB(this.texts.HB.IB, new object[]
			{
				this.data.IB
			}), null, LQ.JN.FB, NG.BB(NG.BB(28f)), this.tickerGroup, MG.CB(new MG(VHG.RB.JB + 110f, 43f)), null, 1.9f + YHC.JU(0.1f), null, null, null, NG.BB(NG.BB(840f)), null, (GHC)6, (XHC)0, (ZHC)5, null, null, null, null, null, null, null, null, null, null, false);
			// The ticker starts at VHG.PB. ShowTicker moves it to VHG.PB minus a scaled 70, and
			// HideTicker and HidePanel move it back.
			this.tickerGroup.HM = (float)VHG.PB;
		}

		private void SelectTile(OSF i)
		{
			foreach (PFF pFF in this.tiles)
			{
				// Stops at the first tile with a matching GB. With no match, every tile is left
				// untouched.
				bool flag = pFF.GB == i.get_IB();
				if (flag)
				{
					pFF.IB();
					break;
				}
			}
		}

		private void HideTicker()
		{
			ZH.QB(this.tickerGroup, null, iTween.EaseType.easeOutQuad, null, null, 0.4f, null, (float)VHG.PB, null, iTween.LoopType.none, null, null);
			OOD.GB();
		}

		private void OnPrestigeExplainedClosed()
		{
			// The dialog is disposed on close; FR also passes prestigeDialog to IJ.AB.
			this.prestigeDialog.Dispose();
			this.GQ();
			FK.PB(this.prestigeButton, true);
		}

		private void ShowPrestigeExplained()
		{
			// The button is set through FK.LB while the dialog is open and set back through FK.PB
			// in OnPrestigeExplainedClosed.
			FK.LB(this.prestigeButton, true);
			this.FQ();
			this.prestigeDialog = this.dialogFactory.CreatePrestigeExplained(this.data.KB, new Action(this.OnPrestigeExplainedClosed));
			// Depth QO+15 puts the prestige dialog above the offer dialogs at QO+11.
			this.prestigeDialog.QO = this.QO + 15f;
			KC.EB(new Action<Action>(this.prestigeDialog.TO)).GB(new Action(base.GQ)).FB(null);
		}

		private void ShowTicker()
		{
			ZH.QB(this.tickerGroup, null, iTween.EaseType.easeOutQuad, null, null, 0.4f, null, VHG.PB - (float)OG.BB(OG.BB(70f)), null, iTween.LoopType.none, null, null);
			OOD.KB(string.Empty, null);
		}

		private void ShowSkinName(OSF i)
		{
			this.displayedSkin = i;
			this.batNameLabel.DU = this.displayedSkin.get_KB();
			// Font and size are reassigned on every name change, not only when the label is
			// created.
			this.batNameLabel.ST = LQ.JN.DB;
			this.batNameLabel.TT = (float)NG.BB(NG.BB(30f));
		}

		private void UnlockTile(OSF i)
		{
			foreach (PFF pFF in this.tiles)
			{
				// Uses the same matching rule as SelectTile, but calls JB instead of IB.
				bool flag = pFF.GB == i.get_IB();
				if (flag)
				{
					pFF.JB();
					break;
				}
			}
		}
	}
}
