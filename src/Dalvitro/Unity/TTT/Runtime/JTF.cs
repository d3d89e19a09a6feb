/*
 * Shows Versus and Minis menu items, each an icon plus a label from CreateItem, and a TLB title
 * formatted from the theme's AB text and _avatarName. The base receives a new NTF. MS moves the
 * items to offsets from _center.BB, sets the same formatted text on OOD at QO + 1f, and calls NK
 * on the title. CP sends the items back to the x values NS built them at, then calls OOD.GB and
 * the title's MK. NS must run before MS or CP, since both read the items, _center and _title.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class JTF : YSF<NTF, QTE>, NGB, KGB, QCB, IDisposable
	{
		private readonly string _avatarName;
		private readonly MUF _theme;

		private IG _center; 			
		private OD _root;	
		private HM _atlas;
		
		private MenuItem _minisItem; private MenuItem _versusItem;

		private TLB _title;

		public JTF(string avatarName, MUF theme) : base(new NTF()) 
		{
			_avatarName = avatarName;
			_theme = theme;
		}

		public override void CP(Action onComplete)
		{
			SlideOut(
				item: _versusItem, 
				newX: -15,
				newXLabel: -VHG.SB
			);

			// Only the Minis call carries onComplete, and SlideOut puts it in its label's callback
			// slot; both label calls use 0.5 and no delay argument, so the caller is notified
			// once.
			SlideOut(
				item: _minisItem, 
				newX: 15,
				newXLabel: VHG.SB * 2,
				onComplete: onComplete
			);

			OOD.GB();
			_title.MK();
			TR.MB.FD().WB(0);
		}
		
		protected override void MS(Action onComplete)
		{
			SlideIn(
				item: _versusItem, 
				localX: _center.BB - NG.BB(NG.BB(190f)),
				xPos: _center.BB - NG.BB(NG.BB(180f))
			);
			
			SlideIn(
				item: _minisItem, 
				localX: _center.BB + NG.BB(NG.BB(190f)),
				xPos: _center.BB + NG.BB(NG.BB(165f))
			);

			BJ.AB(0.7f).BB(onComplete);
			TR.MB.GD().WB(0);

			var text = XJ.BB(_theme.AB.IB, _avatarName);
			// Same text as the title gets in NS, passed with QO + 1f, one above the value the root
			// was created with.
			OOD.KB(text, QO + 1f);
			_title.NK();
		}

		protected override void FR()
		{
			IJ.AB(_root);

			_atlas.MB();
		}

		protected override void NS()
		{
			_atlas = new IM(VE.BB, WE.GB.IB, null).LB();
			_root = new AI("MatchTypeSelection", null, null, null, null, QO);

			_center = new IG(VHG.SB / 2f, VHG.PB / 2f);

			_title = new TLB(
				XE, 
				XJ.BB(_theme.AB.IB, _avatarName), 
				0.5f
			);

			// Starting x values -VHG.SB and VHG.SB * 2 equal CP's label targets, and delay -15/15
			// equals CP's NJ.SB values, so CP returns both items to how NS made them.
			_versusItem = CreateItem(
				iconType: VUE.BB, 
				text: _theme.DB.IB, 
				xPos: -VHG.SB, 
				delay: -15, 
				name: "Versus"
			);

			_minisItem = CreateItem(
				iconType: VUE.AB, 
				text: _theme.CB.IB, 
				xPos: VHG.SB * 2, 
				delay: 15, 
				name: "Minis"
			);
		}

		private MenuItem CreateItem
		(
			OH iconType,
			string text,
			int xPos,
			float delay,
			string name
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
				XGC.QB,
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

			// Only YJ.KB uses the delay value; icon and label share xPos, so they start at the
			// same x.
			YJ.KB(root, delay);

			return new MenuItem(root, label);
		}

		private static void SlideOut
		(
			MenuItem item, 
			int newX, 
			int newXLabel,
			Action onComplete = null
		)
		{
			NJ.SB(item.Icon, null, global::iTween.EaseType.easeOutQuad, null, global::iTween.LoopType.none, 0.5f, null, null, null, newX, null);
			ZH.QB(item.Icon, null, global::iTween.EaseType.easeOutQuad, null, null, 0.5f, newXLabel, null, null, global::iTween.LoopType.none, null, null);
			// onComplete sits in the callback slot of the label call only; when null, as for
			// Versus, nothing is called back.
			ZH.QB(item.Label, null, global::iTween.EaseType.easeOutQuad, null, null, 0.5f, newXLabel, null, null, global::iTween.LoopType.none, onComplete, null);
		}

		private static void SlideIn
		(
			MenuItem item, 
			float localX, 
			float xPos
		)
		{
			NJ.SB(item.Icon, null, global::iTween.EaseType.easeOutQuad, null, global::iTween.LoopType.none, 0.5f, null, null, null, 0f, null);
			// The label call alone gets 0.2 in the slot that is null for the icon, the slot DTF.CP
			// fills with its delay argument.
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
				Icon = icon;
				Label = label;
			}
		}
	}
}
