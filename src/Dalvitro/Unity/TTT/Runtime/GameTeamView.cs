/*
 * Builds and shows a team's tournament view. WYE holds the team's standing at one stage and is
 * made by chained factories (FC, then PB, then QB, then RB). Each factory calls the one before it,
 * adds its own cells and title, and overwrites the slot and stage index. XYE presents a UYE view
 * stage by stage: it registers a back-button handler and records which stage is active. BZE builds
 * a leaderboard with one row per entry, and CZE lays out each row's labels. DZE only forwards
 * three UI actions to the callbacks it was given.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	using System;
	using System.Collections.Generic;
	using Dalvitro.Unity.TTT.Multiplayer;
	using UnityEngine;
	using Lanrimex.Core;
	using Lanrimex.Unity.Core;

	/// <summary>
	/// Create instances only through the static factories: the parameterless constructor leaves
	/// every array and name null.
	/// </summary>
	public sealed class WYE : EYE
	{
		private int slot;
		private CYE leaderCell;
		private VYE[] roundViews;
		private int stageIndex;
		private CYE[] groupCells;
		private CYE[] pairCells;
		private string title;
		private DDC rules;
		private SDC source;
		private string firstName;
		private string secondName;

		public WYE()
		{
		}

		/// <summary>
		/// Final-stage factory. It builds on QB with pair 0 and stage 0, then replaces the title
		/// and stage index. It adds a leader cell from the final match and takes the player names
		/// from that match, overwriting the names set by the earlier factories.
		/// </summary>
		public static WYE RB(SDC settings, int index, IList<YLB> rows, IList<DMB> groups, IList<DMB> pairs, DMB finalMatch, GEF texts)
		{
			var view = QB(settings, 0, 0, rows, groups, pairs, texts);
			view.DC = XJ.BB(texts.JB.IB, settings.JB);
			view.YB = index;

			// Kind 3 marks the final cell, next to kind 1 for group cells and kind 2 for pair
			// cells.
			view.VB = new CYE(3, finalMatch.KB);
			SB(view, finalMatch);
			return view;
		}

		/// <summary>
		/// Base factory. It stores the settings, takes its title from texts.IB, and builds one
		/// round view per row for eight rows, so rows needs at least eight entries or indexing
		/// throws.
		/// </summary>
		public static WYE FC(SDC settings, int index, IList<YLB> rows, GEF texts)
		{
			var view = new WYE();
			view.Source = settings;
			view.DC = XJ.BB(texts.IB.IB, settings.JB);
			view.GC = new VYE[8];
			view.TB = index;
			int row;
			for (row = 0; row < 8; row++)
			{
				RSC[] cells = rows[row].YB;
				view.GC[row] = new VYE(cells);
			}

			// Picks the rules object from settings.GB. Any value other than AC, BC or CC leaves EC
			// null.
			if (settings.GB == IIC.AC)
			{
				view.EC = new MDC();
			}
			else if (settings.GB == IIC.BC)
			{
				view.EC = new QDC();
			}
			else if (settings.GB == IIC.CC)
			{
				view.EC = new ODC();
			}

			return view;
		}

		/// <summary>
		/// Group-stage factory. TB is first set to index by FC and then replaced by groupIndex.
		/// groups needs at least four entries, and groupIndex must be a valid position in it.
		/// </summary>
		public static WYE PB(SDC settings, int index, int groupIndex, IList<YLB> rows, IList<DMB> groups, GEF texts)
		{
			var view = FC(settings, index, rows, texts);
			view.DC = XJ.BB(texts.GB.IB, settings.JB);
			view.TB = groupIndex;
			view.YB = index;

			view.ZB = new CYE[4];
			int group;
			for (group = 0; group < 4; group++)
			{
				RSC[] cells = groups[group].KB;
				view.ZB[group] = new CYE(1, cells);
			}

			SB(view, groups[groupIndex]);
			return view;
		}

		/// <summary>
		/// Pair-stage factory. It always builds on group 0 and stage 0, then sets TB to pairIndex
		/// and YB to index. pairs needs at least two entries.
		/// </summary>
		public static WYE QB(SDC settings, int index, int pairIndex, IList<YLB> rows, IList<DMB> groups, IList<DMB> pairs, GEF texts)
		{
			var view = PB(settings, 0, 0, rows, groups, texts);
			view.DC = XJ.BB(texts.KB.IB, settings.JB);
			view.TB = pairIndex;
			view.YB = index;

			view.CC = new CYE[2];
			int pair;
			for (pair = 0; pair < 2; pair++)
			{
				RSC[] cells = pairs[pair].KB;
				view.CC[pair] = new CYE(2, cells);
			}

			SB(view, pairs[pairIndex]);
			return view;
		}

		/// <summary>
		/// Copies names from the match's first two entries and puts the entry whose TB flag is set
		/// first. Example: if entry 0 is false and entry 1 is true, FirstName takes entry 1's UB.
		/// If neither flag is set, the names keep whatever an earlier call stored.
		/// </summary>
		private static void SB(WYE view, DMB match)
		{
			if (match.KB[0].TB)
			{
				view.FirstName = match.KB[0].UB;
				view.SecondName = match.KB[1].UB;
			}
			else
			{
				if (match.KB[1].TB)
				{
					view.FirstName = match.KB[1].UB;
					view.SecondName = match.KB[0].UB;
				}
			}
		}

		#region Sealed

		/// <summary>
		/// One round row made of four cells, each created with kind 0 from the first four row
		/// cells. A row with fewer than four cells throws.
		/// </summary>
		public sealed class VYE
		{
			private DYE[] cells;

			public VYE(IList<RSC> rowCells)
			{
				BB = new DYE[4];
				for (int n = 0; n < 4; n++)
				{
					BB[n] = new DYE(0, rowCells[n]);
				}
			}

			#region Properties

			public DYE[] BB
			{
				get
				{
					return cells;
				}

				private set
				{
					cells = value;
				}
			}

			#endregion
		}

		#endregion

		#region Properties

		public int TB
		{
			get
			{
				return slot;
			}

			private set
			{
				slot = value;
			}
		}

		public CYE VB
		{
			get
			{
				return leaderCell;
			}

			private set
			{
				leaderCell = value;
			}
		}

		public VYE[] GC
		{
			get
			{
				return roundViews;
			}

			private set
			{
				roundViews = value;
			}
		}

		public int YB
		{
			get
			{
				return stageIndex;
			}

			private set
			{
				stageIndex = value;
			}
		}

		public CYE[] ZB
		{
			get
			{
				return groupCells;
			}

			private set
			{
				groupCells = value;
			}
		}

		public CYE[] CC
		{
			get
			{
				return this.pairCells;
			}

			private set
			{
				this.pairCells = value;
			}
		}

		public string DC
		{
			get
			{
				return this.title;
			}

			private set
			{
				this.title = value;
			}
		}

		public DDC EC
		{
			get
			{
				return rules;
			}

			private set
			{
				rules = value;
			}
		}

		private SDC Source
		{
			get
			{
				return source;
			}

			set
			{
				source = value;
			}
		}

		private string FirstName
		{
			get
			{
				return firstName;
			}

			set
			{
				firstName = value;
			}
		}

		private string SecondName
		{
			get
			{
				return secondName;
			}

			set
			{
				secondName = value;
			}
		}

		#endregion
	}
}

namespace Dalvitro.Unity.TTT.Runtime
{
	using System;
	using System.Collections.Generic;
	using Dalvitro.Unity.TTT.Multiplayer;
	using Lanrimex.Core;

	/// <summary>
	/// Each stage method (QP through DP) registers HandleClose with the back handler and records
	/// the stage number, 1 to 4. It then builds a chain on KC from view.GC, the stage's display
	/// step and onDone, and calls FB with null.
	/// </summary>
	public sealed class XYE : KVE<NTF>, LDB, QCB, BDB, IDisposable
	{
		private readonly UBB backHandler;
		private readonly TQC delayControl;

		private readonly Action<Action> showSummary;
		private readonly Action onContinue;
		private readonly Action<BDB> onSelect;
		private readonly WYE team;
		private readonly Action onClose;
		private readonly UYE view;

		private int? activeStage;

		/// <summary>
		/// The view's continue, select and close callbacks are routed through private handlers, so
		/// each one calls WC.HB before forwarding. The delay control receives the view's JC and KC
		/// plus SetDelay.
		/// </summary>
		public XYE(WYE team, Action onClose, Action onContinue, Action<BDB> onSelect, GEF texts)
			: base(new NTF())
		{
			this.team = team; this.onClose = onClose; this.onContinue = onContinue; this.onSelect = onSelect;

			view = new UYE(this.HandleContinue, this.HandleSelect, this.HandleClose, texts);

			Action<Action> openDelay = view.JC; Action<Action> closeDelay = view.KC; Action<int> setDelay = SetDelay;

			delayControl = new TQC(openDelay, closeDelay, setDelay);

			this.showSummary = view.HC;
			backHandler = MD.DB<UBB>();
		}

		public void QP(Action onDone)
		{
			backHandler.DB(this.HandleClose);
			this.activeStage = 1;
			KC
				.EB(view.GC)
				.GB(this.ShowGroups)
				.GB(onDone)
				.FB(null);
		}

		public void EP(Action onDone)
		{
			backHandler.DB(this.HandleClose);
			this.activeStage = 2;
			KC
				.EB(view.GC)
				.GB(this.ShowPairs)
				.GB(onDone)
				.FB(null);
		}

		public void FP(Action onDone)
		{
			backHandler.DB(this.HandleClose);
			this.activeStage = 3;
			KC
				.EB(view.GC)
				.GB(this.ShowFinal)
				.GB(onDone)
				.FB(null);
		}

		public void DP(Action onDone)
		{
			backHandler.DB(this.HandleClose);
			this.activeStage = 4;
			KC
				.EB(view.GC)
				.GB(view.NC)
				.GB(onDone)
				.FB(null);
		}

		/// <summary>
		/// BQ and CP behave the same: they unregister with CB, clear the active stage so OP returns
		/// null, and pass onDone to view.IC.
		/// </summary>
		public void BQ(Action onDone)
		{
			backHandler.CB(this.HandleClose);
			this.activeStage = null;
			view.IC(onDone);
		}

		/// <summary>
		/// Calls BB on the back handler with HandleClose, then passes the delay control and the
		/// view to IJ.AB.
		/// </summary>
		protected override void FR()
		{
			backHandler.BB(this.HandleClose);
			IJ.AB(delayControl);
			IJ.AB(view);
		}

		/// <summary>
		/// Runs the action at once, on the caller's stack.
		/// </summary>
		protected override void MS(Action i)
		{
			i();
		}

		protected override void NS()
		{
		}

		public void CP(Action onDone)
		{
			backHandler.CB(this.HandleClose);
			this.activeStage = null;
			view.IC(onDone);
		}

		/// <summary>
		/// Same as CP except that it shows the summary through the view's HC instead of calling IC.
		/// </summary>
		public void UP(Action onDone)
		{
			backHandler.CB(this.HandleClose);
			this.activeStage = null;
			this.showSummary(onDone);
		}

		/// <summary>
		/// RP, HP, IP and GP each push the team into the view, then hand onDone to the object
		/// returned by BJ.AB(0.1f).
		/// </summary>
		public void RP(Action onDone)
		{
			view.ZC(team);
			BJ.AB(0.1f).BB(onDone);
		}

		public void HP(Action onDone)
		{
			view.TC(team);
			BJ.AB(0.1f).BB(onDone);
		}

		public void IP(Action onDone)
		{
			view.WC(team);
			BJ.AB(0.1f).BB(onDone);
		}

		public void GP(Action onDone)
		{
			view.SC(team);
			BJ.AB(0.1f).BB(onDone);
		}

		/// <summary>
		/// Null until a stage method runs, and again after BQ, CP or UP.
		/// </summary>
		public int? OP()
		{
			return this.activeStage;
		}

		private void HandleContinue()
		{
			WC.HB();
			onContinue();
		}

		/// <summary>
		/// Also calls OOD.GB before passing this presenter as the selected BDB.
		/// </summary>
		private void HandleSelect()
		{
			WC.HB();
			OOD.GB();
			onSelect(this);
		}

		private void HandleClose()
		{
			WC.HB();
			onClose();
		}

		/// <summary>
		/// The cast throws if SXB.RB does not implement IQB.
		/// </summary>
		private static void SetDelay(int delay)
		{
			((IQB)SXB.RB).TB = delay;
		}

		/// <summary>
		/// team.TB is the group index for views from PB and the pair index for views from QB or RB,
		/// because each factory overwrites it.
		/// </summary>
		private void ShowGroups(Action onDone)
		{
			view.YC(team.TB, onDone);
		}

		private void ShowPairs(Action onDone)
		{
			view.OC(team.TB, onDone);
		}

		private void ShowFinal(Action onDone)
		{
			view.RC(team.TB, onDone);
		}
	}
}

namespace Dalvitro.Unity.TTT.Runtime
{
	using System;
	using System.Collections.Generic;
	using Dalvitro.Unity.TTT.Multiplayer;
	using UnityEngine;

	/// <summary>
	/// The board and marker are built once. EB hides the board, and FB shows it, placing and
	/// showing the marker only when the layout's FB flag is set.
	/// </summary>
	public sealed class BZE : YYE
	{
		private readonly OD marker;
		private readonly AI board;
		private readonly Vector3 markerPosition;
		private readonly bool showMarker;

		private BZE(AI board, OD marker, bool showMarker, Vector3 markerPosition)
		{
			this.board = board;
			this.marker = marker;
			this.showMarker = showMarker;
			this.markerPosition = markerPosition;
		}

		/// <summary>
		/// Adds one row per entry, each labeled with the same title. The builder's Index counter
		/// gives the rows their consecutive positions.
		/// </summary>
		public static YYE GB(YCF layout, OD parent, OD marker, OD template, IEnumerable<int> entries, string title)
		{
			var builder = new EventRowBuilder();
			builder.Layout = layout;
			builder.Template = template;
			builder.Title = title;

			builder.Index = 0;
			builder.Board = new AI("Event Leaderboard", null, MG.CB(new MG(0f, 0f)), parent);
			// The builder keeps Index between calls to Add, so rows come out in the order of the
			// entries.
			entries.AB(builder.Add);
			return new BZE(builder.Board, marker, builder.Layout.FB, builder.Layout.EB);
		}

		public static YYE HB(YCF layout, OD parent, OD marker, OD template, IEnumerable<DNB> entries)
		{
			var builder = new GroupRowBuilder();
			builder.Layout = layout;
			builder.Template = template;

			builder.Index = 0;
			builder.Board = new AI("Group Leaderboard", null, MG.CB(new MG(0f, 0f)), parent);
			entries.AB(builder.Add);
			return new BZE(builder.Board, marker, builder.Layout.FB, builder.Layout.EB);
		}

		public void EB()
		{
			board.WL = false;
		}

		/// <summary>
		/// The marker's visibility is assigned in both cases, so a false layout flag also hides a
		/// marker that was shown before.
		/// </summary>
		public void FB()
		{
			if (showMarker)
			{
				marker.YL = markerPosition;
			}

			marker.WL = showMarker;
			board.WL = true;
		}

		#region Sealed

		private sealed class EventRowBuilder
		{
			public int Index;
			public AI Board;
			public YCF Layout;
			public OD Template;
			public string Title;

			public EventRowBuilder()
			{
			}

			public void Add(int entry)
			{
				OD row = new BN(UnityEngine.Object.Instantiate(Template.TL));
				// All three layout calls see the same Index, because the post-increment happens
				// last. For the first row that is HB(0), GB(1) and IB(0), and Index becomes 1, so
				// the order label counts from 1.
				CZE.AB(Board, row, Layout.HB(Index), Title, Layout.GB(Index + 1), Layout.IB(Index++));
			}
		}

		private sealed class GroupRowBuilder
		{
			public int Index;
			public AI Board;
			public YCF Layout;
			public OD Template;

			public GroupRowBuilder()
			{
			}

			public void Add(DNB entry)
			{
				OD row = new BN(UnityEngine.Object.Instantiate(Template.TL));
				CZE.BB(Board, row, Layout.HB(Index), entry.FB, Layout.GB(Index + 1), Layout.IB(Index++));
			}
		}

		#endregion
	}
}

namespace Dalvitro.Unity.TTT.Runtime
{
	using UnityEngine;
	using Lanrimex.Unity.Core;

	public static class CZE
	{
		public static void AB(OD parent, OD content, Vector3 position, string title, string order, string score)
		{
			// AB and BB differ only in the label's name and width, 235 here against 235.71428 in
			// BB.
			var row = CreateRow(parent, content, position, order, score, MG.CB(new MG(32f, 15f)), MG.CB(new MG(330f, 15f)));
			YHC.XR("Event", title, null, LQ.JN.FB, (float)NG.BB(20f), row, MG.CB(new MG(75f, 15f)), null, 2f + YHC.JU(0.1f), null, null, null, (float)NG.BB(235f), null, GHC.IC, XHC.QC, ZHC.GC, null, null, null, null, null, null, null, null, null, null, false);
		}

		public static void BB(OD parent, OD content, Vector3 position, string title, string order, string score)
		{
			var row = CreateRow(parent, content, position, order, score, MG.CB(new MG(32f, 15f)), MG.CB(new MG(330f, 15f)));
			YHC.XR("Name", title, null, LQ.JN.FB, (float)NG.BB(20f), row, MG.CB(new MG(75f, 15f)), null, 2f + YHC.JU(0.1f), null, null, null, (float)NG.BB(235.71428f), null, GHC.IC, XHC.QC, ZHC.GC, null, null, null, null, null, null, null, null, null, null, false);
		}

		/// <summary>
		/// Creates the row at the given position, with z cast to int as the final argument. It
		/// reparents content under the row, zeroes its position and sets FM to (0.5, 0.5, 1), then
		/// adds the Order and Score labels.
		/// </summary>
		private static OD CreateRow(OD parent, OD content, Vector3 position, string order, string score, IG orderSize, IG scoreSize)
		{
			var row = new AI("Row", null, IG.LB(position), parent, null, (int)position.z);
			content.BM = row;
			content.YL = MG.CB(new MG(0f, 0f));
			content.FM = new Vector3((float)NG.BB(0.5f), (float)NG.BB(0.5f), 1);

			YHC.XR("Order", order, null, LQ.JN.FB, (float)NG.BB(20f), row, orderSize, null, 2f + YHC.JU(0.1f), null, null, null, (float)NG.BB(45f), null, GHC.JC, XHC.RC, ZHC.GC, null, null, null, null, null, null, null, null, null, null, false);
			YHC.XR("Score", score, null, LQ.JN.FB, (float)NG.BB(20f), row, scoreSize, null, 2f + YHC.JU(0.1f), null, null, null, (float)NG.BB(85f), null, GHC.IC, XHC.QC, ZHC.GC, null, null, null, null, null, null, null, null, null, null, false);
			return row;
		}
	}
}

namespace Dalvitro.Unity.TTT.Runtime
{
	using System;
	using UnityEngine;
	using Lanrimex.Unity.Core;

	/// <summary>
	/// Constructed with true for the base. QD only calls the base AE.
	/// </summary>
	public sealed class DZE : VGC<EZE>
	{
		private readonly Action onClose;
		private readonly Action<BDB> onSelect;
		private readonly Action onBack;

		public DZE(Action onBack, Action<BDB> onSelect, Action onClose)
			: base(true)
		{
			this.onBack = onBack; this.onSelect = onSelect; this.onClose = onClose;
		}

		public void VF()
		{
			onClose();
		}

		/// <summary>
		/// The GZE item reaches onSelect as a BDB.
		/// </summary>
		public void WF(GZE item)
		{
			onSelect(item);
		}

		public void XF()
		{
			onBack();
		}

		protected override void QD()
		{
			base.AE();
		}
	}
}
