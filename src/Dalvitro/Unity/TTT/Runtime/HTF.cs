/*
 * Shows two menu items, Versus and Minis, each an icon plus a label built by CreateItem, with both
 * parts bound to YE's FJ or MJ through ZH.JB. The constructor sets the ETF's RD to this screen;
 * ETF's MJ and FJ cast RD to ZDB, which this class implements. MS moves both items to offsets from
 * _center.BB and sets the OOD text from the theme and parent name. CP moves them back to the
 * values NS created them with and hands onComplete to BJ. NS must run first, since MS and CP use
 * the items and _center.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class HTF : KVE<ETF>, OGB, EGB, FTF, ZDB, QCB, IDisposable
	{
		private readonly HEB _parentName;
		private readonly MUF _theme;
		
		private IG _center; 			
		private OD _root;	
		private HM _atlas;
		
		private MenuItem _minisItem; private MenuItem _versusItem;

		public HTF(HEB parentName, ETF versus, MUF theme) : base(versus)
		{
			_parentName = parentName;
			_theme = theme;

			versus.RD = this;
			MDB();
		}

		public JGB KQ => YE.XI;

		public void CP(Action onComplete)
		{
			// Label targets -VHG.SB and VHG.SB * 2 are the x values NS built each item at, and
			// -15/15 match the values YJ.KB got there, so CP returns the items to their creation
			// values.
			SlideOut(_versusItem, -15, -VHG.SB);
			SlideOut(_minisItem, 15, VHG.SB * 2);

			OOD.JB();

			// onComplete is not tied to the slide calls; it goes to BJ.AB with 0.6, a larger
			// figure than the 0.5 passed to each slide call.
			BJ.AB(0.6f).BB(onComplete);
			TR.MB.FD().WB(0);
		}

		public void LQ() { }

		protected override void MS(Action onComplete)
		{
			// Icon target is _center.BB - 190 and label target _center.BB - 180; with _center.BB
			// at 500 that is 310 and 320. Minis below uses +190 and +165.
			SlideIn
			(
				_versusItem, 
				_center.BB - NG.BB(NG.BB(190f)), 
				_center.BB - NG.BB(NG.BB(180f))
			);

			SlideIn
			(
				_minisItem, 
				_center.BB + NG.BB(NG.BB(190f)), 
				_center.BB + NG.BB(NG.BB(165f))
			);

			BJ.AB(0.7f).BB(onComplete);
			TR.MB.GD().WB(0);

			var text = XJ.BB(_theme.BB.IB, _parentName.OB);
			OOD.KB(text);
		}

		protected override void FR()
		{
			IJ.AB(_root);
			EM.AB<HM>(_atlas);
		}

		protected override void NS()
		{
			_atlas = new IM(VE.BB, WE.GB.IB, null).LB();
			_root = new AI("MatchTypeSelection", null, null, null, null, QO);

			// _center is only set here; MS reads _center.BB for every target position.
			_center = new IG(VHG.SB / 2f, VHG.PB / 2f);

			_versusItem = CreateItem
			(
				VUE.BB, 
				_theme.DB.IB, 
				-VHG.SB, 
				-15f, 
				"Versus", 
				YE.FJ
			);

			_minisItem = CreateItem
			(
				VUE.AB,
				_theme.CB.IB,
				VHG.SB * 2,
				15f,
				"Minis",
				YE.MJ
			);
		}

		private MenuItem CreateItem
		(
			OH iconType,
			string text,
			int xPos,
			float delay,
			string name,
			Action action
		)
		{
			var root = JVF.FB
			(
				_root,
				_atlas.OB,
				iconType,
				new IG(xPos, GG.BB(GG.BB(312f))),
				null,
				new UnityEngine.Vector3(0, 0, 0),
				0f,
				1f,
				name,
				MM.EB
			);

			var label = YHC.XR
			(
				XJ.BB("{0}Text", name),
				text,
				XGC.PB,
				null,
				NG.BB(NG.BB(102f)),
				_root,
				new IG(xPos, GG.BB(GG.BB(467f))),
				null,
				1f + YHC.JU(0.1f),
				null,
				null,
				null,
				NG.BB(NG.BB(325f)),
				null,
				GHC.HB,
				XHC.BB,
				ZHC.OO,
				10.045455f,
				null,
				null,
				NG.BB(NG.BB(4.08f)),
				null,
				null,
				null,
				null,
				null,
				null,
				false
			);

			// Icon and label are handed the same action through ZH.JB.
			ZH.JB(root, action);
			ZH.JB(label, action);

			// The delay value only reaches YJ.KB; NS passes -15 and 15, the same numbers SlideOut
			// gives NJ.SB.
			YJ.KB(root, delay);

			return new MenuItem(root, label);
		}

		private static void SlideOut
		(
			MenuItem item, 
			int newX, 
			int newXLabel
		)
		{
			NJ.SB(item.Icon, null, global::iTween.EaseType.easeOutQuad, null, global::iTween.LoopType.none, 0.5f, null, null, null, newX, null);
			ZH.QB(item.Icon, null, global::iTween.EaseType.easeOutQuad, null, null, 0.5f, newXLabel, null, null, global::iTween.LoopType.none, null, null);
			ZH.QB(item.Label, null, global::iTween.EaseType.easeOutQuad, null, null, 0.5f, newXLabel, null, null, global::iTween.LoopType.none, null, null);
		}

		private static void SlideIn
		(
		MenuItem item, 
			float localX, 
			float xPos
		)
		{
			// NJ.SB targets 0 here, against -15 or 15 in SlideOut; only the label call gets 0.2,
			// in the slot DTF.CP fills with its delay argument.
			NJ.SB(item.Icon, null, global::iTween.EaseType.easeOutQuad, null, global::iTween.LoopType.none, 0.5f, null, null, null, 0f, null);
			ZH.QB(item.Icon, null, global::iTween.EaseType.easeOutQuad, null, null, 0.5f, localX, null, null, global::iTween.LoopType.none, null, null);
			ZH.QB(item.Label, 0.2f, global::iTween.EaseType.easeOutQuad, null, null, 0.5f, xPos, null, null, global::iTween.LoopType.none, null, null);
		}

		/// <summary>
		/// Pairs an icon with its label so SlideIn and SlideOut reach both through one reference.
		/// </summary>
		private sealed class MenuItem
		{
			public LL Icon { get; set; }
			public YHC Label { get; set; }

			public MenuItem(LL icon, YHC label)
			{
				this.Icon = icon;
				this.Label = label;
			}
		}
  }
}
