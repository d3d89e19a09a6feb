/*
 * Turns incoming records into display data and drives a panel that slides and fades in and out.
 * KNF rebuilds its row list on each LB call and reports whether the item count grew since the
 * previous call. LNF copies one source record, formats its two amounts and picks a palette entry
 * from its category. ZNF builds the panel, header, close button and footer, and registers itself
 * with its AOF controller. AOF's DF runs the view's AP hide animation through KC, then finishes
 * and invokes the close callback.
 */
using System;
using System.Collections.Generic;
using Dalvitro.Unity;
using Dalvitro.Unity.TTT.Multiplayer;
using Dalvitro.Unity.TTT.Runtime;
using Dalvitro.Unity.TTT.UI;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class KNF : IDisposable
	{
		private static int sharedCount;

		private readonly string headerText;

		/// <summary>
		/// Item count from the previous LB call, starting at 0, so the first non-empty call sets HB
		/// true.
		/// </summary>
		private int lastCount;

		/// <summary>
		/// Set by LB when the new item count is larger than the previous one.
		/// </summary>
		private bool countIncreased;

		private IList<JNF> rows;

		private string title;

		private string header;

		public bool HB
		{
			get
			{
				return countIncreased;
			}
			private set
			{
				countIncreased = value;
			}
		}

		public IList<JNF> IB
		{
			get
			{
				return rows;
			}
			private set
			{
				rows = value;
			}
		}

		public string JB
		{
			get
			{
				return title;
			}
			private set
			{
				title = value;
			}
		}

		public string KB
		{
			get
			{
				return header;
			}
			private set
			{
				header = value;
			}
		}

		public KNF(TDF texts)
		{
			IB = new List<JNF>();
			headerText = texts.AB.IB;
			JB = texts.BB.IB;
		}

		/// <summary>
		/// Leaves IB null, so LB needs an instance built with the TDF constructor.
		/// </summary>
		public KNF()
		{
		}

		public void Dispose()
		{
		}

		public void LB(ZHE[] items)
		{
			// Clearing first makes each call replace the rows instead of appending to them.
			IB.Clear();
			// Example: previous count 2 and new count 3 gives true; a new count of 2 or 1 gives
			// false.
			HB = lastCount < items.Length;
			lastCount = items.Length;
			// An empty item array blanks the header; any items restore the text captured from TDF.
			KB = ((lastCount <= 0) ? string.Empty : headerText);
			for (int index = 0; index < UJ.CB(items.Length, 3); index++)
			{
				ZHE item = items[index];
				IB.Add(new JNF(index, item.HB, item.JB));
			}
		}

		public sealed class JNF
		{
			private string name;

			private IG position;

			private string value;

			public string DB
			{
				get
				{
					return name;
				}
				private set
				{
					name = value;
				}
			}

			public IG EB
			{
				get
				{
					return position;
				}
				private set
				{
					position = value;
				}
			}

			public string FB
			{
				get
				{
					return this.value;
				}
				private set
				{
					this.value = value;
				}
			}

			public JNF(int index, string name, string value)
			{
				DB = name;
				FB = value;
				// Rows are spaced 81 units apart by index, so row 2 starts from (0, 162) before
				// MG.CB converts it.
				EB = MG.CB(new MG(0f, index * 81));
			}
		}
	}
	public sealed class LNF
	{
		private DAC owner;

		private ushort id;

		private CN icon;

		private RBB category;

		private string label;

		private uint primaryAmount;

		private uint secondaryAmount;

		private Quaternion rotation;

		private Vector3 scale;

		private MJD details;

		private TBB extra;

		public DAC LB
		{
			get
			{
				return owner;
			}
			private set
			{
				owner = value;
			}
		}

		public ushort MB
		{
			get
			{
				return id;
			}
			private set
			{
				id = value;
			}
		}

		public CN NB
		{
			get
			{
				return icon;
			}
			private set
			{
				icon = value;
			}
		}

		public RBB OB
		{
			get
			{
				return category;
			}
			private set
			{
				category = value;
			}
		}

		public string PB
		{
			get
			{
				return label;
			}
			set
			{
				label = value;
			}
		}

		public uint QB
		{
			get
			{
				return primaryAmount;
			}
			set
			{
				primaryAmount = value;
			}
		}

		/// <summary>
		/// QB is unsigned, so this test only catches zero, which shows as blank; for example, 12345
		/// formats with digit grouping as "12,345" under a comma-separator culture.
		/// </summary>
		public string RB
		{
			get
			{
				if (QB <= 0)
				{
					return string.Empty;
				}
				return QB.ToString("N0");
			}
		}

		public uint SB
		{
			get
			{
				return secondaryAmount;
			}
			set
			{
				secondaryAmount = value;
			}
		}

		/// <summary>
		/// Same rule as RB, applied to SB.
		/// </summary>
		public string TB
		{
			get
			{
				if (SB <= 0)
				{
					return string.Empty;
				}
				return SB.ToString("N0");
			}
		}

		public Quaternion UB
		{
			get
			{
				return rotation;
			}
			private set
			{
				rotation = value;
			}
		}

		public Vector3 VB
		{
			get
			{
				return scale;
			}
			private set
			{
				scale = value;
			}
		}

		public MJD WB
		{
			get
			{
				return details;
			}
			private set
			{
				details = value;
			}
		}

		public TBB XB
		{
			get
			{
				return extra;
			}
			private set
			{
				extra = value;
			}
		}

		public LNF(EAC source, DAC owner)
		{
			LB = owner;
			MB = source.KB;
			PB = source.LB;
			OB = source.MB;
			SB = source.OB;
			QB = source.NB;
			XB = source.QB;
			UB = ZJ.KB(new Vector3(0f, 0f, 180f));
			VB = new Vector3(NG.BB(NG.BB(0.6f)), OG.BB(OG.BB(0.6f)), 1f);
			NB = UYE.DB.FB.IB.AB(source.MB);
			WB = new MJD(source.JB, source.MB, source.PB);
		}

		/// <summary>
		/// Mid, Air, Core and Effect each map to their own palette entry; every other category
		/// falls back to BB.
		/// </summary>
		public BQF YB(FOF palette)
		{
			switch (OB)
			{
			case RBB.Mid:
				return palette.AB;
			case RBB.Air:
				return palette.CB;
			case RBB.Core:
				return palette.EB;
			case RBB.Effect:
				return palette.GB;
			default:
				return palette.BB;
			}
		}
	}
	public sealed class ZNF : CPE<AOF>, QAB, YNF, MX, BW, IDisposable
	{
		private readonly SIF footerStyle;

		private readonly HOF layout;

		private XID.WID fade;

		private OD root;

		private HAC panel;

		/// <summary>
		/// Storing this view in controller.RD is what lets AOF.DF reach DQ and AP later.
		/// </summary>
		public ZNF(SIF footer, AOF controller, HOF layout)
			: base(controller)
		{
			footerStyle = footer;
			this.layout = layout;
			controller.RD = this;
			this.ZCB(controller.DF);
		}

		/// <summary>
		/// fade is created only in JS, so AP needs JS to have run first. It fades over 0.4 seconds
		/// while the panel tweens with easeInQuad, and onComplete fires when the tween ends.
		/// </summary>
		public void AP(Action onComplete)
		{
			this.XCB();
			fade.CB(0f, 0.4f);
			TR.MB.ED().WB(0f);
			ZH.QB(panel, null, iTween.EaseType.easeInQuad, null, null, 0.4f, null, NBG.PB + OG.BB(OG.BB(50f)), null, iTween.LoopType.none, onComplete, null);
		}

		/// <summary>
		/// Mirrors AP: the fade is created from base.OO, and the panel eases out to its shown
		/// position over 0.4 seconds.
		/// </summary>
		protected override void JS(Action onComplete)
		{
			fade = XID.BB(0f, 0.4f, 0.8f, base.OO);
			ZH.QB(panel, null, iTween.EaseType.easeOutQuad, null, null, 0.4f, null, GG.BB(GG.BB(154f)), null, iTween.LoopType.none, onComplete, null);
			TR.MB.FD().WB(0f);
		}

		/// <summary>
		/// Releases the root and the fade that KS and JS created.
		/// </summary>
		protected override void DR()
		{
			IJ.AB(root);
			IJ.AB(fade);
		}

		protected override void KS()
		{
			// Depth sits one unit past base.OO, the value JS also passes to the fade.
			root = new AI("ReputationExplained", null, null, null, null, base.OO + 1f);
			panel = BPF.AB(root, 20, 9, EG.CB(new EG(130f, -500f)), 0f, "Black Panel");
			BQF headerEntry = layout.DB;
			string headerText = headerEntry.IB;
			BQF headerKeyEntry = layout.DB;
			string headerKey = headerKeyEntry.IB;
			OZB headerFont = LQ.JN.DB;
			float? headerSize = NG.BB(NG.BB(38f));
			float? headerDepth = 2f + DBC.JU(0.1f);
			DBC.XR(headerText, headerKey, null, headerFont, headerSize, panel, MG.CB(new MG(356f, 55f)), null, headerDepth, null, null, null, NG.BB(NG.BB(680f)), null, LAC.HB, CBC.CB, EBC.EB, null, null, null, NG.BB(NG.BB(3.8f)));
			DBC.XR(layout.AB.IB, layout.AB.IB, null, LQ.JN.BB, NG.BB(NG.BB(24f)), panel, layout.AB.NB(358, 125), null, 2f + DBC.JU(0.1f), null, null, null, NG.BB(NG.BB(668f)), null, LAC.GB, CBC.CB, EBC.AB);
			BPF.CB(panel, panel.YR, VE.DF, MM.AB, null, null, 2f, MG.CB(new MG(670f, -23f)), "CloseButton");
			ZOC decoration = ZOC.OU(panel);
			decoration.YL = new Vector3(NG.BB(NG.BB(137f)), OG.BB(OG.BB(92f)), 2f);
			decoration.PU = 1f;
			BuildFooter();
		}

		private void BuildFooter()
		{
			AI footer = new AI("FooterHolder", null, footerStyle.KB, panel, null, 0f);
			DBC.XR(footerStyle.LB.IB, footerStyle.LB.IB, null, footerStyle.OB, footerStyle.PB, footer, footerStyle.RB, null, 2f + DBC.JU(0.1f), null, null, null, NG.BB(NG.BB(605f)), null, footerStyle.SB, footerStyle.TB, EBC.EB, null, null, null, footerStyle.QB);
			// When MB is true, the footer keeps only its label line and shows no value.
			if (!footerStyle.MB)
			{
				// Formats NB followed by the letter R.
				string valueText = XJ.BB("{0}R", footerStyle.NB);
				string valueKey = XJ.BB("{0}R", footerStyle.NB);
				DBC.XR(valueText, valueKey, null, LQ.JN.FB, NG.BB(NG.BB(28f)), footer, layout.CB.NB(238, 15), null, 2f + DBC.JU(0.1f), null, null, null, NG.BB(NG.BB(110f)), null, LAC.FB, CBC.AB, EBC.EB);
			}
		}
	}
	public sealed class AOF : ZZB<YNF>
	{
		private readonly Action onClosed;

		public AOF(Action onClosed)
			: base(true)
		{
			this.onClosed = onClosed;
		}

		/// <summary>
		/// DQ is called on the view, then the view's AP and OnFinished are handed to the KC chain.
		/// </summary>
		public void DF()
		{
			((MX)base.RD).DQ();
			KC.EB(base.RD.AP).GB(OnFinished).FB(null);
		}

		/// <summary>
		/// base.AE runs before onClosed, so the callback sees the controller already finished.
		/// </summary>
		private void OnFinished()
		{
			base.AE();
			onClosed();
		}
	}
}
