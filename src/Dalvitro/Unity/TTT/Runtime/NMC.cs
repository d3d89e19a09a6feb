/*
 * Builds and animates a league table screen from a PMC, in either a schedule variant (GC) or a
 * leaderboard variant (HC). Callers construct NMC with the data and four navigation callbacks,
 * then call GC or HC. Both run Layout, which creates the root, sprite set, background, table,
 * close button, column headers, title and one LeagueTableRow per entry in data.TB. Each then adds
 * its own navigation button and panels. CC, DC, EC, FC and IC only tween objects that GC or HC
 * created, so one of those must run first. Dispose hands each stored view object to UJ.AB, with
 * root and sprites last.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
	public sealed class NMC : IDisposable {
		private readonly Action gotoOption;
		private readonly Action gotoLeaderboard;
		/// <summary>
		/// Supplies the title kind (RB), sizes (SB, VB, UB), rows (TB), the completed-matches text
		/// (WB) and the team names (XB, YB) read by Layout, GC and HC.
		/// </summary>
		private readonly PMC data;
		private readonly Action gotoSchedule;
		private readonly Action close;
		/// <summary>
		/// Assigned only in GC, together with nextMatchPanel, so FC and IC, which move both, rely
		/// on GC having run.
		/// </summary>
		private QD changeBatPanel;
		private KI root;
		private UD leagueTable;
		/// <summary>
		/// Assigned only in HC; in the GC path it stays null when Dispose runs.
		/// </summary>
		private QD matchesCompletedPanel;
		private SM sprites;
		private QD nextMatchPanel;
		private QD background;
		private PCD closeButton;
		private PCD navigationButton;
		/// <summary>
		/// One entry per element of data.TB, in the same order; filled by CreateRows during Layout.
		/// </summary>
		private LeagueTableRow[] rows;

		/// <summary>
		/// Only stores the arguments; no scene objects exist until GC or HC calls Layout.
		/// </summary>
		public NMC(PMC data, Action closeInComplete, Action gotoScheduleInComplete, Action gotoLeaderboardInComplete, Action gotoOptionInComplete) {
			this.data = data;

			close = closeInComplete;
			gotoSchedule = gotoScheduleInComplete;
			gotoLeaderboard = gotoLeaderboardInComplete;
			gotoOption = gotoOptionInComplete;
		}

		/// <summary>
		/// Used when data.RB is false. Besides adding the title, it changes the Bottom, W, E and C
		/// edging pieces found under the league table by path, so these paths must exist in the
		/// table that CreateLeagueTable builds.
		/// </summary>
		private static void SetupGroupStageTitle(QD leagueTablePanel, QD parent) {
			RND.LR("Title", "group stage", XQ.AO.WN.MD, new QG?(UG.CB(new UG(66f, 114f))), parent, 3f, 1f, default(YM));
			RK.HB(leagueTablePanel, "Edging/Bottom").AM = -526f;
			KK.NB(RK.HB(leagueTablePanel, "Edging/Middle/W"), 270f);
			KK.NB(RK.HB(leagueTablePanel, "Edging/Middle/E"), 454f);
			KK.NB(RK.HB(leagueTablePanel, "Edging/Middle/C"), 270f);
		}

		private static void SetupLeagueStandingsTitle(QD parent) {
			RND.LR("Title", "league standings", XQ.AO.WN.GD, new QG?(UG.CB(new UG(44f, 47f))), parent, 3f, 1f, default(YM));
		}

		private static QD CreateBackground(QD parent, int matchPhaseTitleWidth, int width) {
			return EZB.ZS(UG.CB(new UG(14f, matchPhaseTitleWidth)), 26, width, parent, "Panel", 0f);
		}

		/// <summary>
		/// Builds a left piece, a right piece and a stretch piece, then a label and an icon that
		/// share one tap handler. The right piece's x is 60 plus the stretch figure plus 60: 60 +
		/// 118 + 60 = 238. The other two panels keep the same sum: 60 + 352 + 60 = 472 and 60 + 238
		/// + 60 = 358.
		/// </summary>
		private static QD CreateChangeBatPanel(QD parent, SM sprites, Action gotoMatchPhases) {
			KI clonePanel = new KI("ChangeBatPanel", null, new QG?(UG.CB(new UG(172f, 434f))), parent, null, 3f);

			YL.LR(sprites.VB, EOD.CB, null, "ClearPanelLeft", new QG?(UG.CB(new UG(0f, 0f))), null, 0f, clonePanel, 1f, default(YM), 1f);
			JH.MB(YL.LR(sprites.VB, EOD.CB, null, "ClearPanelRight", new QG?(UG.CB(new UG(238f, 0f))), null, 0f, clonePanel, 1f, default(YM), 1f));
			YL changeBatStretchOverlay = YL.LR(sprites.VB, EOD.DB, null, "ClearPanelStretch", new QG?(UG.CB(new UG(60f, 0f))), null, 0f, clonePanel, 1f, default(YM), 1f);
			YL changeBatLabel = YL.LR(sprites.VB, EOD.BB, null, "ChangeBatText", new QG?(UG.CB(new UG(20f, 16f))), null, 1f, clonePanel, 1f, default(YM), 1f);
			YL changeBatIcon = YL.LR(sprites.VB, EOD.AB, null, "ChangeBatIcon", new QG?(UG.CB(new UG(130f, 12f))), null, 1f, clonePanel, 1f, default(YM), 1f);

			KK.MB((QD)changeBatStretchOverlay, (float)VG.BB(VG.BB(118f)));
			// Captures gotoMatchPhases, which GC passes as gotoOption, so tapping the label or the
			// icon runs the same sound-like call and then that callback.
			Action onTap = delegate {
				ES.MB.MB().WB(0f);
				gotoMatchPhases();
			};
			JI.JB((TD)changeBatLabel, onTap);
			JI.KB((TD)changeBatIcon, onTap);
			return clonePanel;
		}

		private static PCD CreateLeaderboardButton(QD parent, Action gotoLeaderboard) {
			return PCD.HU(gotoLeaderboard, OG.BB(OG.BB(107f)), parent, 0f);
		}

		private static UD CreateLeagueTable(QD parent, SM sprites, int height) {
			UD table = UD.LR("LeagueTable", XQ.SO.LO.FB, sprites, parent, new QG?(UG.CB(new UG(46f, height))), null, 2f);

			KK.SB((QD)table, 180f);
			return table;
		}

		/// <summary>
		/// matchesCompleted comes from data.WB in HC and is shown in the label at (240, 72) beneath
		/// the fixed "matches completed" caption.
		/// </summary>
		private static QD CreateMatchesCompletedPanel(QD parent, SM sprites, string matchesCompleted) {
			KI cloneObject = new KI("MatchesCompletedPanel", null, new QG?(UG.CB(new UG(172f, 434f))), parent, null, 2f);

			YL.LR(sprites.VB, EOD.CB, null, "ClearPanelLeft", new QG?(UG.CB(new UG(0f, 0f))), null, 0f, cloneObject, 1f, default(YM), 1f);
			JH.MB(YL.LR(sprites.VB, EOD.CB, null, "ClearPanelRight", new QG?(UG.CB(new UG(472f, 0f))), null, 0f, cloneObject, 1f, default(YM), 1f));

			YL clonePanel = YL.LR(sprites.VB, EOD.DB, null, "ClearPanelStretch", new QG?(UG.CB(new UG(60f, 0f))), null, 0f, cloneObject, 1f, default(YM), 1f);

			RND.LR("MatchesCompleted", "matches completed", XQ.AO.WN.ED, new QG?(UG.CB(new UG(10f, -13f))), cloneObject, 1f, 1f, default(YM));
			KK.MB((QD)clonePanel, (float)VG.BB(VG.BB(352f)));
			VD.LR("MatchesCompletedLabel", matchesCompleted, (XD)XQ.AO.NC, Color.white, (QD)cloneObject, new QG?(UG.CB(new UG(240f, 72f))), 1f, null, TextAnchor.MiddleCenter, TextAlignment.Center, 11.8f, 1f, null, default(CCText.BoundingMode));
			return cloneObject;
		}

		/// <summary>
		/// team1 and team2 are data.XB and data.YB from GC. They fill the two placeholders of the
		/// format string, one above "vs." and one below it.
		/// </summary>
		private static QD CreateNextMatchPanel(QD parent, SM sprites, string team1, string team2) {
			KI cloneObject = new KI("NextMatchPanel", null, new QG?(UG.CB(new UG(416f, 434f))), parent, null, 3f);

			YL.LR(sprites.VB, EOD.CB, null, "ClearPanelLeft", new QG?(UG.CB(new UG(0f, 0f))), null, 0f, cloneObject, 1f, default(YM), 1f);
			JH.MB(YL.LR(sprites.VB, EOD.CB, null, "ClearPanelRight", new QG?(UG.CB(new UG(358f, 0f))), null, 0f, cloneObject, 1f, default(YM), 1f));

			YL clonePanel = YL.LR(sprites.VB, EOD.DB, null, "ClearPanelStretch", new QG?(UG.CB(new UG(60f, 0f))), null, 0f, cloneObject, 1f, default(YM), 1f);

			YL.LR(sprites.VB, EOD.TB, null, "NextMatch", new QG?(UG.CB(new UG(20f, 16f))), null, 1f, cloneObject, 1f, default(YM), 1f);
			KK.MB((QD)clonePanel, (float)VG.BB(VG.BB(238f)));
			VD.LR("NextMatchLabel", JK.BB("{0}\nvs.\n{1}", new object[] { team1, team2 }), (XD)XQ.AO.NC, Color.white, (QD)cloneObject, new QG?(UG.CB(new UG(240f, 44f))), 1f, null, TextAnchor.MiddleCenter, TextAlignment.Center, 6.4f, 0.65f, null, default(CCText.BoundingMode));
			return cloneObject;
		}

		private static PCD CreateScheduleButton(QD parent, Action gotoSchedule) {
			return PCD.JU(gotoSchedule, 180f, OG.BB(OG.BB(107f)), parent, 3f);
		}

		private static void CreateColumnHeaders(QD parent, SM sprites, float height) {
			YL.LR(sprites.VB, EOD.UB, null, "PWLFA", new QG?(UG.CB(new UG(524f, height))), null, 4f, parent, 1f, default(YM), 1f);
		}

		private static PCD CreateCloseButton(Action closeAction) {
			return PCD.KU(closeAction, 166f, OG.BB(OG.BB(107f)), null, 3f);
		}

		/// <summary>
		/// Clones the table's RowTemplate once per data row and lays the clones downward in steps
		/// of 78, so the row at index 2 sits at y = -156.
		/// </summary>
		private static LeagueTableRow[] CreateRows(QD table, PMC.OMC[] rows) {
			QD highlighter = RK.HB(table, "Highlighter");
			QD scrollView = RK.HB(table, "Rows");
			QD rowTemplate = RK.HB(scrollView, "RowTemplate");
			LeagueTableRow[] result = new LeagueTableRow[rows.Length];

			for (int i = 0; i < rows.Length; ++i) {
				result[i] = new LeagueTableRow(rowTemplate, scrollView, rows[i], i * -78);

				// Each row whose MB is true gets the same highlighter object. Because the setter
				// reparents and repositions it, the last flagged row decides where it ends up.
				if (rows[i].MB)
					result[i].Highlighter = highlighter;
			}
			// The template is released only after the loop, because each LeagueTableRow
			// constructor instantiates from it.
			UJ.AB(rowTemplate);
			return result;
		}

		/// <summary>
		/// Tweens the root over 0.4 and slides the close button in. AttachCloseButton runs as the
		/// close button's completion, and onInComplete is chained on the same 0.4 figure.
		/// </summary>
		public void CC(Action onInComplete) {
			JI.QB((TD)root, null, iTween.EaseType.easeOutQuad, null, null, 0.4f, NG.BB(NG.BB(0f)), null, null, iTween.LoopType.none, null, null);
			closeButton.XO(0f, 0.4f, new Action(AttachCloseButton));
			ES.MB.GD().WB(0f);
			NJ.AB(0.4f).BB(onInComplete);
		}

		/// <summary>
		/// Tweens the root to WNF.NB and passes onComplete to that tween, so the caller is notified
		/// when it finishes.
		/// </summary>
		public void DC(Action onComplete) {
			JI.QB((TD)root, null, iTween.EaseType.easeInQuad, null, null, 0.5f, null, (float)WNF.NB, null, iTween.LoopType.none, onComplete, null);
			ES.MB.FD().WB(0f);
		}

		/// <summary>
		/// Clears the navigation button's UL before fading it, so it no longer follows the root
		/// while the root tweens out to -WNF.OB.
		/// </summary>
		public void EC(Action onComplete) {
			((SD)navigationButton).UL = null;
			navigationButton.ZO(0f, 0.4f);
			JI.QB((TD)root, null, iTween.EaseType.easeInQuad, null, null, 0.5f, (float)(-WNF.OB), null, null, iTween.LoopType.none, onComplete, null);
			ES.MB.FD().WB(0f);
		}

		/// <summary>
		/// Moves the close button and change-bat panel by -550 and the next-match panel and
		/// navigation button by +550, then sends the root to WNF.NB. IC uses the opposite signs.
		/// </summary>
		public void FC(Action onComplete) {
			ZJ.GB((QD)closeButton, null, iTween.EaseType.easeInQuad, iTween.LoopType.none, null, Space.Self, 0.3f, -(float)NG.BB(NG.BB(550f)), null, null, null);
			ZJ.GB(changeBatPanel, null, iTween.EaseType.easeInQuad, iTween.LoopType.none, null, Space.Self, 0.3f, -(float)NG.BB(NG.BB(550f)), null, null, null);
			ZJ.GB(nextMatchPanel, null, iTween.EaseType.easeInQuad, iTween.LoopType.none, null, Space.Self, 0.3f, NG.BB(NG.BB(550f)), null, null, null);
			ZJ.GB((QD)navigationButton, null, iTween.EaseType.easeInQuad, iTween.LoopType.none, null, Space.Self, 0.3f, NG.BB(NG.BB(550f)), null, null, null);
			JI.QB((TD)root, null, iTween.EaseType.easeInQuad, null, null, 0.5f, null, (float)WNF.NB, null, iTween.LoopType.none, onComplete, null);
			ES.MB.FD().WB(0f);
		}

		/// <summary>
		/// Children are released before root and sprites, which they were built under and from.
		/// </summary>
		public void Dispose() {
			UJ.AB(changeBatPanel);
			UJ.AB(nextMatchPanel);
			UJ.AB(matchesCompletedPanel);
			// Each LeagueTableRow's own Dispose releases its labels, its flag sprites, its
			// highlighter and its row object.
			BK.AB(rows, delegate(LeagueTableRow row) { UJ.AB(row); });
			UJ.AB(background);
			UJ.AB(leagueTable);
			UJ.AB(closeButton);
			UJ.AB(navigationButton);
			UJ.AB(root);
			UJ.AB(sprites);
		}

		/// <summary>
		/// Schedule variant. Layout must run first because the button and panels are parented to
		/// root and drawn from sprites. The button is then offset by WNF.OB, matching the offset
		/// Layout gave the root.
		/// </summary>
		public void GC() {
			Layout();
			navigationButton = CreateScheduleButton(root, gotoSchedule);
			JI.RB((TD)navigationButton, null, iTween.EaseType.linear, null, null, 0f, null, iTween.LoopType.none, null);
			((SD)navigationButton).EM += WNF.OB - (float)NG.BB(NG.BB(0f));
			((SD)navigationButton).LM(0f);
			changeBatPanel = CreateChangeBatPanel(root, sprites, gotoOption);
			nextMatchPanel = CreateNextMatchPanel(root, sprites, data.XB, data.YB);
		}

		/// <summary>
		/// Leaderboard variant. It mirrors GC but adds the matches-completed panel instead of the
		/// change-bat and next-match panels.
		/// </summary>
		public void HC() {
			Layout();
			navigationButton = CreateLeaderboardButton(root, gotoLeaderboard);
			JI.RB((TD)navigationButton, null, iTween.EaseType.linear, null, null, 0f, null, iTween.LoopType.none, null);
			((SD)navigationButton).EM += WNF.OB - (float)NG.BB(NG.BB(0f));
			((SD)navigationButton).LM(0f);
			matchesCompletedPanel = CreateMatchesCompletedPanel(root, sprites, data.WB);
		}

		/// <summary>
		/// First sets the root's FM to -WNF.NB, then tweens it to zero while the side elements move
		/// by the reverse of FC's offsets. completeHandler is attached to the root tween.
		/// </summary>
		public void IC(Action completeHandler) {
			((SD)root).FM = (float)(-WNF.NB);
			ZJ.GB((QD)closeButton, 0.4f, iTween.EaseType.easeOutQuad, iTween.LoopType.none, null, Space.Self, 0.3f, NG.BB(NG.BB(550f)), null, null, null);
			ZJ.GB(changeBatPanel, 0.4f, iTween.EaseType.easeOutQuad, iTween.LoopType.none, null, Space.Self, 0.3f, NG.BB(NG.BB(550f)), null, null, null);
			ZJ.GB(nextMatchPanel, 0.4f, iTween.EaseType.easeOutQuad, iTween.LoopType.none, null, Space.Self, 0.3f, -(float)NG.BB(NG.BB(550f)), null, null, null);
			ZJ.GB((QD)navigationButton, 0.4f, iTween.EaseType.easeOutQuad, iTween.LoopType.none, null, Space.Self, 0.3f, -(float)NG.BB(NG.BB(550f)), null, null, null);
			JI.QB((TD)root, null, iTween.EaseType.easeOutQuad, null, null, 0.5f, null, OG.BB(OG.BB(0f)), null, iTween.LoopType.none, completeHandler, null);
		}

		/// <summary>
		/// Creates the root before everything else because each later builder takes root as its
		/// parent. Rows are built last, since CreateRows looks up children of the finished league
		/// table.
		/// </summary>
		private void Layout() {
			root = new KI("LeagueTableView", null, new QG?(MG.CB(new MG(0f, 0f))), null, null, 2f);
			sprites = new TM(XQ.BP.AB, XQ.WQ.FP.FD, null).RB();
			background = CreateBackground(root, data.SB, data.VB);
			leagueTable = CreateLeagueTable(root, sprites, data.UB);
			closeButton = CreateCloseButton(close);
			// When RB is true, the headers go at height 72 under a "league standings" title;
			// otherwise they go at 140 and the group stage title also reshapes the table edging.
			if (data.RB) {
				CreateColumnHeaders(root, sprites, 72f);
				SetupLeagueStandingsTitle(root);
			} else {
				CreateColumnHeaders(root, sprites, 140f);
				SetupGroupStageTitle(leagueTable, root);
			}
			rows = CreateRows(leagueTable, data.TB);
			((SD)root).EM = (float)WNF.OB;
			SLD.DB(data.ZB);
		}

		/// <summary>
		/// Runs as the completion of CC's close-button tween, so the button is reattached to root
		/// only after it has slid in.
		/// </summary>
		private void AttachCloseButton() {
			((SD)closeButton).UL = root;
		}

		/// <summary>
		/// One cloned table row with a flag, a team name and six metric labels, all owned and
		/// released by the row.
		/// </summary>
		private sealed class LeagueTableRow : IDisposable {
			private readonly SM flagSprites;
			private readonly QD againstLabel;
			private readonly QD forLabel;
			private readonly QD lostLabel;
			private readonly QD playedLabel;
			private readonly QD wonLabel;
			private readonly QD metricZLabel;
			private readonly QD nameLabel;
			private readonly QD rowObject;
			private QD highlighter;

			public LeagueTableRow(PD template, QD rowContainer, PMC.OMC data, int y) {
				// Each row loads its own sprite set from data.KB. It is assigned first because
				// ApplyFlagMaterial, called a few lines below, reads it.
				flagSprites = new TM(XQ.BP.AB, XQ.WQ.FP.VC(data.KB), null).RB();
				rowObject = new MN((GameObject)UnityEngine.Object.Instantiate(template.LL));
				rowObject.UL = rowContainer;
				rowObject.YL = new Vector3(1f, 1f, 1f);
				rowObject.RL = LK.KB(new Vector3(0f, 0f, 0f));
				rowObject.QL = new Vector3(0f, y, 1f);
				MeshRenderer[] flagRenderers = ((PD)RK.HB(rowObject, "Flag")).LL.GetComponentsInChildren<MeshRenderer>();
				// Every MeshRenderer under the row's Flag child gets the row's flag material.
				BK.AB<MeshRenderer>(flagRenderers, ApplyFlagMaterial);
				// This integer multiplies each label's YL in CreateMetricLabel and
				// CreateNameLabel.
				int scale = GN.JB(2, 2, 1);

				SYB fontDefinition = XQ.AO.PC;
				nameLabel = CreateNameLabel(rowObject, data.OB, scale, fontDefinition);
				// The x positions step by -124 (from -1000 to -1124 to -1248), then by -114 to
				// -1362, then by -124 again to -1486 and -1610.
				playedLabel = CreateMetricLabel(rowObject, "MetricLabelP", -1000f, data.PB, scale, fontDefinition);
				wonLabel = CreateMetricLabel(rowObject, "MetricLabelW", -1124f, data.RB, scale, fontDefinition);
				lostLabel = CreateMetricLabel(rowObject, "MetricLabelL", -1248f, data.NB, scale, fontDefinition);
				forLabel = CreateMetricLabel(rowObject, "MetricLabelF", -1362f, data.LB, scale, fontDefinition);
				againstLabel = CreateMetricLabel(rowObject, "MetricLabelA", -1486f, data.JB, scale, fontDefinition);
				metricZLabel = CreateMetricLabel(rowObject, "MetricLabelZ", -1610f, data.QB, scale, fontDefinition);
			}

			/// <summary>
			/// Stores the shared highlighter, sets its UL to this row and places it at (-8, -218,
			/// 5) relative to that assignment.
			/// </summary>
			public QD Highlighter {
				set {
					highlighter = value;
					highlighter.UL = rowObject;
					highlighter.QL = new Vector3(-8f, -218f, 5f);
				}
			}

			public void Dispose() {
				UJ.AB(flagSprites);
				UJ.AB(highlighter);
				UJ.AB(playedLabel);
				UJ.AB(wonLabel);
				UJ.AB(lostLabel);
				UJ.AB(forLabel);
				UJ.AB(againstLabel);
				UJ.AB(metricZLabel);
				UJ.AB(nameLabel);
				UJ.AB(rowObject);
			}

			/// <summary>
			/// value is a preformatted string from the row data; the label is centred at (x, -270)
			/// and its YL is scaled by scale.
			/// </summary>
			private static QD CreateMetricLabel(QD parent, string name, float x, string value, int scale, XD fontSource) {
				VD result = VD.LR(name, value, fontSource, Color.white, parent, new QG?(new QG(x, -270f)), 2f, null, TextAnchor.MiddleCenter, TextAlignment.Center, 1.9f, 1f, null, default(CCText.BoundingMode));

				KK.HB((QD)result, 0f, 180f, 0f);
				((SD)result).YL *= scale;
				return result;
			}

			private static QD CreateNameLabel(QD parent, string name, int scale, XD fontSource) {
				VD clonePanel = VD.LR("NameLabel", name, fontSource, Color.white, parent, new QG?(new QG(-184f, -242f)), 2f, null, TextAnchor.UpperLeft, TextAlignment.Left, 13f, 1f, null, default(CCText.BoundingMode));

				KK.HB((QD)clonePanel, 0f, 180f, 0f);
				((SD)clonePanel).YL *= scale;
				return clonePanel;
			}

			private void ApplyFlagMaterial(MeshRenderer meshRenderer) {
				meshRenderer.material = flagSprites.VB;
			}
		}
	}
}
