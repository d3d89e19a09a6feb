using System;
using Dalvitro.Unity.TTT.Multiplayer;
using Dalvitro.Unity.TTT.UI;
using UnityEngine;
using Lanrimex.Core;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    ///     Controls the League table view.
    /// </summary>
    public sealed class YSE : CPE<VSE>, BX, MW, WSE, MX, BW, IDisposable
    {
        /// <summary>
        ///     The global colours.
        /// </summary>
        private readonly OXE _colours;
        /// <summary>
        ///     The league state.
        /// </summary>
        private readonly ATE _data;
        /// <summary>
        ///     The clean up.
        /// </summary>
        private SKC _disposable;
        /// <summary>
        ///     Whether the table is shown.
        /// </summary>
        private bool _isInFront;
        /// <summary>
        ///     The middle panel.
        /// </summary>
        private AI _panel;
        /// <summary>
        ///     The table.
        /// </summary>
        private SD _table;
        /// <summary>
        ///     The font.
        /// </summary>
        private HM _panelFont;
        /// <summary>
        ///     The middle panel's background.
        /// </summary>
        private OD _panelImage;
        /// <summary>
        ///     The back button.
        /// </summary>
        private PID _backButton;
        /// <summary>
        ///     The next or previous button.
        /// </summary>
        private PID _pageButton;
        /// <summary>
        ///     The table rows.
        /// </summary>
        private LeagueTableRow[] _rows;

        /// <summary>
        ///     Initialises a new instance of the <see cref="YSE" /> class.
        /// </summary>
        /// <param name="data">The league state.</param>
        /// <param name="dependency">The controls.</param>
        /// <param name="colours">The global colours.</param>
        public YSE(ATE data, VSE dependency, OXE colours)
            : base(dependency)
        {
            _data = data;
            _colours = colours;
            // The dependency is given this view before anything else, and the exit action is
            // registered with the base class so that leaving goes through Exit.
            dependency.RD = this;
            ZCB(Exit);
        }
        /// <summary>
        ///     Creates the background.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="height">The height.</param>
        /// <param name="color">The colour.</param>
        /// <returns>The background.</returns>
        private static OD CreateBackground(OD parent, int height, int color)
        {
            string name = "Panel";
            OD Parent = parent;
            return HAC.CT(MG.CB(new MG(14f, height)), 26, color, Parent, name, 0f);
        }
        /// <summary>
        ///     Creates a previous button.
        /// </summary>
        /// <param name="click">The on click function.</param>
        /// <returns>The previous button.</returns>
        private static PID CreatePreviousButton(Action click)
        {
            // All three buttons share the same size and the same final argument of 8. Only the
            // factory method differs.
            return PID.OX(click, new float?(GG.BB(GG.BB(80f))), null, null, 8f);
        }
        /// <summary>
        ///     Creates the table.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="font">The font.</param>
        /// <param name="yPos">The y position.</param>
        /// <returns>The table.</returns>
        private static SD CreateTable(OD parent, HM font, int yPos)
        {
            SD table = SD.XR("LeagueTable", LQ.CO.RN.FB, font, parent, MG.CB(new MG(46f, yPos)), null, 2f);
            YJ.SB(table, 180f);
            return table;
        }
        /// <summary>
        ///     Creates a next button.
        /// </summary>
        /// <param name="click">The on click function.</param>
        /// <returns>The next button.</returns>
        private static PID CreateNextButton(Action click)
        {
            return PID.RX(click, new float?(GG.BB(GG.BB(80f))), null, null, 8f);
        }
        /// <summary>
        ///     Creates a back button.
        /// </summary>
        /// <param name="click">The on click function.</param>
        /// <returns>The back button.</returns>
        private static PID CreateBackButton(Action click)
        {
            return PID.UX(click, new float?(GG.BB(GG.BB(80f))), null, null, 8f);
        }
        /// <summary>
        ///     Creates the table's rows.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="teams">The teams.</param>
        /// <returns>The rows.</returns>
        private static LeagueTableRow[] CreateRows(OD parent, ATE.ZSE[] teams)
        {
            OD highlighter = FK.HB(parent, "Highlighter");
            OD rows = FK.HB(parent, "Rows");
            OD template = FK.HB(rows, "RowTemplate");
            // The result has exactly one entry per team, and every entry is filled, so the array
            // never holds null rows.
            LeagueTableRow[] result = new LeagueTableRow[teams.Length];
            for (int i = 0; i < teams.Length; ++i)
            {
                // Rows are spaced 78 units apart going down from the table's origin: the first
                // team sits at y 0, the second at -78, the tenth at -702. Each row is cloned from
                // the template and keeps the order of the teams array.
                result[i] = new LeagueTableRow((ND)template, rows, teams[i], i * -78);
                // Only a team whose flag is set gets the highlighter. If more than one team has it
                // set, each row takes the same highlighter object in turn and the last such row
                // keeps it. If none has it set, the highlighter stays where it was found.
                if (teams[i].MB)
                {
                    result[i].Highlighter = highlighter;
                }
            }
            // The template is destroyed only after every row has been cloned from it, so it has to
            // stay alive for the whole loop. With an empty team array no rows are made and the
            // template is still destroyed.
            IJ.AB(template);
            return result;
        }
        /// <summary>
        ///     Hides the table to move to another view.
        /// </summary>
        /// <param name="onComplete">Called when the table has been hidden.</param>
        public void AP(Action onComplete)
        {
            XCB();
            _backButton.EY(0f, 0.4f);
            _pageButton.EY(0f, 0.4f);
            // The panel eases in over 0.5 seconds, which is longer than the 0.4-second button
            // fades, so the completion callback fires only after the buttons have already gone.
            ZH.QB(_panel, null, iTween.EaseType.easeInQuad, null, null, 0.5f, null, NBG.PB, null, iTween.LoopType.none, onComplete, null);
            TR.MB.ED().WB(0f);
        }
        /// <summary>
        ///     Called when the table needs to be shown from an existing league.
        /// </summary>
        /// <param name="onShow">Called when the table has been shown.</param>
        public void QP(Action onShow)
        {
            _isInFront = true;
            PO(onShow);
        }
        /// <summary>
        ///     Called when the table needs to be shown from the start of a league.
        /// </summary>
        /// <param name="onShow">Called when the table has been shown.</param>
        public void RP(Action onShow)
        {
            _isInFront = true;
            PO(onShow);
        }
        /// <summary>
        ///     Called when the table needs to be hidden to move to another view.
        /// </summary>
        /// <param name="onExit">Called when the table has been hidden.</param>
        public void SP(Action onExit)
        {
            _isInFront = false;
            AP(onExit);
        }
        /// <summary>
        ///     Called when the table needs to be hidden to exit the league back to the main menu.
        /// </summary>
        /// <param name="onExit">Called when the table has been hidden.</param>
        public void TP(Action onExit)
        {
            _isInFront = false;
            HideToMainMenu(onExit);
        }
        /// <summary>
        ///     Called when the player clicks the next button.
        /// </summary>
        /// <param name="nextView">The next view data.</param>
        /// <param name="onNextTable">The next table.</param>
        public void UP(VWC nextView, Action onNextTable)
        {
            // The league state is updated from the next view before the page button is swapped, so
            // that any code reading the state afterwards sees the new values.
            _data.VB = nextView.CB.UB;
            _data.WB = nextView.DB.UB;
            ReplaceWithNextButton();
            // The table callback runs 0.1 seconds after the page button has been replaced, not
            // straight away.
            BJ.AB(0.1f).BB(onNextTable);
        }
        /// <summary>
        ///     Called when the player click the previous button.
        /// </summary>
        /// <param name="onPreviousTable">The previous table.</param>
        public void VP(Action onPreviousTable)
        {
            ReplaceWithPreviousButton();
            BJ.AB(0.1f).BB(onPreviousTable);
        }
        /// <summary>
        ///     Gets the index to call the continue function with when hiding the table.
        /// </summary>
        /// <returns>The index, null if the table is not shown.</returns>
        public int? MP()
        {
            // The index is only returned while the table is shown, meaning after a show call and
            // before a hide call. Otherwise the result is null.
            if (!_isInFront)
            {
                return null;
            }
            return new int?((int)_data.CC);
        }
        /// <summary>
        ///     Displays the table.
        /// </summary>
        /// <param name="onInFront">Called when the table has been shown.</param>
        protected override void JS(Action onInFront)
        {
            // The buttons fade in over the same 0.4 seconds as the panel moves, and the shown
            // callback is delayed by that same 0.4 seconds so it fires once both have finished.
            ZH.QB(_panel, null, iTween.EaseType.easeOutQuad, null, null, 0.4f, FG.BB(FG.BB(0f)), null, null, iTween.LoopType.none, null, null);
            _backButton.VQ(0f, 0.4f, true, null);
            _pageButton.VQ(0f, 0.4f, true, null);
            TR.MB.FD().WB(0f);
            BJ.AB(0.4f).BB(onInFront);
        }
        /// <summary>
        ///     Destroys the object attached to this instance.
        /// </summary>
        protected override void DR()
        {
            // Rows are disposed of before the table that contains them, and the clean-up object is
            // released last.
            PJ.AB(_rows, DisposeRow);
            IJ.AB(_panelImage);
            IJ.AB(_table);
            IJ.AB(_backButton);
            IJ.AB(_pageButton);
            IJ.AB(_panel);
            IJ.AB(_panelFont);
            IJ.AB(_disposable);
        }
        /// <summary>
        ///     Creates the objects attached to this instance.
        /// </summary>
        protected override void KS()
        {
            _panel = new AI("LeagueTableView", null, EG.CB(new EG(0f, 0f)), null, null, 2f);
            _panelFont = new IM(LQ.LO.AB, LQ.KQ.OO.SD, null).LB();
            _panelImage = CreateBackground(_panel, _data.XB, _data.BC);
            _table = CreateTable(_panel, _panelFont, _data.ZB);
            _backButton = CreateBackButton(Exit);
            _pageButton = CreateNextButton(GoToNextTable);
            // The two layouts differ in where the headers sit (90 or 87), in the title's size and
            // placement, and in whether the table edging is adjusted.
            if (_data.TB)
            {
                CreateHeaders(_panelImage, 90f);
                CreateTitle(_panel);
            }
            else
            {
                CreateHeaders(_panelImage, 87f);
                CreateTitleWithEdging(_table, _panel);
            }
            _rows = CreateRows(_table, _data.YB);
            // The edging changes are made after the title and rows are created. The
            // title-with-edging branch repositions parts of the same edging, so these two settings
            // are applied on top of whatever that branch set.
            FK.HB(_table, "Edging").IM = 10f;
            YJ.AB(FK.HB(_table, "Edging/Middle/C"), -488.6f);
            ((QD)_panel).LM = NBG.SB;
            KID.DB(_data.AC);
            // The clean-up object is created last and takes the hide, show and continue callbacks,
            // so it can only be built once the panel and buttons it drives exist.
            _disposable = new SKC(HideForTarget, ShowFromTarget, Continue);
        }
        /// <summary>
        ///     Hides the table.
        /// </summary>
        /// <param name="onExit">Called when the table has been hidden.</param>
        private void HideToMainMenu(Action onExit)
        {
            _backButton.XQ(0f, 0.4f);
            ((QD)_pageButton).BM = null;
            ((QD)_backButton).BM = null;
            _pageButton.XQ(0f, 0.4f);
            _backButton.XQ(0f, 0.4f);
            // The panel leaves in the opposite direction to the one it was given at creation, over
            // 0.5 seconds, and the exit callback runs when that move ends.
            ZH.QB(_panel, null, iTween.EaseType.easeInQuad, null, null, 0.5f, -NBG.SB, null, null, iTween.LoopType.none, onExit, null);
            TR.MB.ED().WB(0f);
        }
        /// <summary>
        ///     Hides the table with the middle panel moved up.
        /// </summary>
        /// <param name="onHideTarget">Called when the middle panel has moved up.</param>
        private void HideForTarget(Action onHideTarget)
        {
            _backButton.XQ(0f, 0.4f);
            _pageButton.XQ(0f, 0.4f);
            ZH.QB(_panel, null, iTween.EaseType.easeInQuad, null, null, 0.5f, null, NBG.PB, null, iTween.LoopType.none, onHideTarget, null);
            TR.MB.ED().WB(0f);
        }
        /// <summary>
        ///     Creates the table's title and adjusts the table's edging.
        /// </summary>
        /// <param name="table">The table.</param>
        /// <param name="container">The container.</param>
        private void CreateTitleWithEdging(OD table, OD container)
        {
            DBC.XR("Title", _colours.AB.IB, CAC.QB, null, NG.BB(NG.BB(88f)), container, MG.CB(new MG(66f, 213f)), null, 3f + DBC.JU(0.1f), null, null, null, NG.BB(NG.BB(420f)), null, LAC.Outline | LAC.Shadow, null, EBC.MiddleRight, 8.666667f, null, null, NG.BB(NG.BB(3.52f)), null, null, null, null, null, null, false);
            FK.HB(table, "Edging/Bottom").HM = -526f;
            YJ.NB(FK.HB(table, "Edging/Middle/W"), 270f);
            YJ.NB(FK.HB(table, "Edging/Middle/E"), 454f);
            YJ.NB(FK.HB(table, "Edging/Middle/C"), 270f);
        }
        /// <summary>
        ///     Creates the table's title.
        /// </summary>
        /// <param name="container">The container.</param>
        private void CreateTitle(OD container)
        {
            DBC.XR("Title", _colours.EB.IB, CAC.QB, null, NG.BB(NG.BB(66f)), container, MG.CB(new MG(44f, 47f)), null, 3f + DBC.JU(0.1f), null, null, null, NG.BB(NG.BB(440f)), null, LAC.Outline | LAC.Shadow | LAC.Bevel | LAC.Glow, null, EBC.MiddleCenter, 14.666667f, null, null, NG.BB(NG.BB(3.96f)), null, null, null, null, null, null, false);
        }
        /// <summary>
        ///     Creates the column headers.
        /// </summary>
        /// <param name="background">The background.</param>
        /// <param name="height">The height.</param>
        private void CreateHeaders(OD background, float height)
        {
            AI headers = new AI("PWLFAPts", null, MG.CB(new MG(0f, height)), background, null, 0f);
            DBC gamesPlayed = DBC.XR("GamesPlayed", _colours.NB.IB, CAC.QB, null, NG.BB(NG.BB(77f)), headers, MG.CB(new MG(530f, 40f)), null, 4f + DBC.JU(0.1f), null, null, null, NG.BB(NG.BB(60f)), null, LAC.Outline, CBC.Center, EBC.MiddleRight, 7.5833335f, null, null, NG.BB(NG.BB(3.0800002f)), null, null, null, null, null, null, false);
            DBC wins = DBC.XR("Wins", _colours.OB.IB, CAC.QB, null, NG.BB(NG.BB(77f)), headers, MG.CB(new MG(595f, 40f)), null, 4f + DBC.JU(0.1f), null, null, null, NG.BB(NG.BB(60f)), null, LAC.Outline, CBC.Center, EBC.MiddleRight, 7.5833335f, null, null, NG.BB(NG.BB(3.0800002f)), null, null, null, null, null, null, false);
            DBC losses = DBC.XR("Losses", _colours.PB.IB, CAC.QB, null, NG.BB(NG.BB(77f)), headers, MG.CB(new MG(655f, 40f)), null, 4f + DBC.JU(0.1f), null, null, null, NG.BB(NG.BB(60f)), null, LAC.Outline, CBC.Center, EBC.MiddleRight, 7.5833335f, null, null, NG.BB(NG.BB(3.0800002f)), null, null, null, null, null, null, false);
            DBC goalsScored = DBC.XR("GoalsScored", _colours.QB.IB, CAC.QB, null, NG.BB(NG.BB(77f)), headers, MG.CB(new MG(712f, 40f)), null, 4f + DBC.JU(0.1f), null, null, null, NG.BB(NG.BB(60f)), null, LAC.Outline, CBC.Center, EBC.MiddleRight, 7.5833335f, null, null, NG.BB(NG.BB(3.0800002f)), null, null, null, null, null, null, false);
            DBC goalsConceded = DBC.XR("GoalsConceded", _colours.RB.IB, CAC.QB, null, NG.BB(NG.BB(77f)), headers, MG.CB(new MG(775f, 40f)), null, 4f + DBC.JU(0.1f), null, null, null, NG.BB(NG.BB(60f)), null, LAC.Outline, CBC.Center, EBC.MiddleRight, 7.5833335f, null, null, NG.BB(NG.BB(3.0800002f)), null, null, null, null, null, null, false);
            // The five metric headers share one value, the smallest of their own values, so no
            // header differs from the others. For example, values of 0.9, 0.8, 1, 0.85 and 0.95
            // would give all five 0.8. The points header is created afterwards and is left out of
            // this.
            float Min = Math.Min(goalsConceded.LT, Math.Min(Math.Min(gamesPlayed.LT, wins.LT), Math.Min(losses.LT, goalsScored.LT)));
            // This has to run after all five headers exist, because each one's value feeds into
            // the minimum.
            goalsConceded.TT = gamesPlayed.TT = wins.TT = losses.TT = goalsScored.TT = Min;
            DBC.XR("pts", _colours.MB.IB, CAC.QB, null, NG.BB(NG.BB(38f)), headers, MG.CB(new MG(836f, 40f)), null, 4f + DBC.JU(0.1f), null, null, null, NG.BB(NG.BB(60f)), null, LAC.Outline, CBC.Center, EBC.MiddleRight, 9.12f, null, null, NG.BB(NG.BB(2.432f)), null, null, null, null, null, null, false);
        }
        /// <summary>
        ///     Creates the next button.
        /// </summary>
        private void ReplaceWithNextButton()
        {
            // The current page button is removed before the new one is created, so only one page
            // button exists at a time. Unlike the previous button, the new next button is not
            // faded in here.
            QO(null);
            _pageButton = CreateNextButton(GoToNextTable);
        }
        /// <summary>
        ///     Creates the previous button.
        /// </summary>
        private void ReplaceWithPreviousButton()
        {
            QO(null);
            _pageButton = CreatePreviousButton(GoToPreviousTable);
            // The replacement previous button fades in over the same 0.4 seconds the other buttons
            // use.
            _pageButton.VQ(0f, 0.4f, true, null);
        }
        /// <summary>
        ///     Leaves the table.
        /// </summary>
        private void Exit()
        {
            DQ();
            VE.XF();
        }
        /// <summary>
        ///     Shows the table with the middle panel moved back to its original position.
        /// </summary>
        /// <param name="onShowTarget">Called when the middle panel has moved back to its original position.</param>
        private void ShowFromTarget(Action onShowTarget)
        {
            ((QD)_panel).MM = -NBG.PB;
            _backButton.VQ(0f, 0.4f, true, null);
            _pageButton.VQ(0f, 0.4f, true, null);
            ZH.QB(_panel, null, iTween.EaseType.easeOutQuad, null, null, 0.5f, null, GG.BB(GG.BB(0f)), null, iTween.LoopType.none, onShowTarget, null);
        }
        /// <summary>
        ///     Destroys the specified row.
        /// </summary>
        /// <param name="x">The row.</param>
        private static void DisposeRow(LeagueTableRow x)
        {
            IJ.AB(x);
        }

        /// <summary>
        ///     Continues the league with the specified index.
        /// </summary>
        /// <param name="index">The index.</param>
        private void Continue(int index)
        {
            _data.DC(index);
        }
        /// <summary>
        ///     Goes to the next table.
        /// </summary>
        private void GoToNextTable()
        {
            // The table is hidden before any league change is made and before moving to the next
            // view.
            DQ();
            KID.GB();
            VE.WF(this);
        }
        /// <summary>
        ///     Goes to the previous table.
        /// </summary>
        private void GoToPreviousTable()
        {
            DQ();
            VE.VF();
        }

        /// <summary>
        ///     Represents a row within the league table.
        /// </summary>
        private sealed class LeagueTableRow
            : IDisposable
        {
            /// <summary>
            ///     The team name's font.
            /// </summary>
            private readonly HM _font;
            /// <summary>
            ///     The against metric.
            /// </summary>
            private readonly OD _labelA;
            /// <summary>
            ///     The for metric.
            /// </summary>
            private readonly OD _labelF;
            /// <summary>
            ///     The lost metric.
            /// </summary>
            private readonly OD _labelL;
            /// <summary>
            ///     The played metric.
            /// </summary>
            private readonly OD _labelP;
            /// <summary>
            ///     The won metric.
            /// </summary>
            private readonly OD _labelW;
            /// <summary>
            ///     The last metric.
            /// </summary>
            private readonly OD _labelZ;
            /// <summary>
            ///     The team name.
            /// </summary>
            private readonly OD _labelName;
            /// <summary>
            ///     The row.
            /// </summary>
            private readonly OD _row;
            /// <summary>
            ///     The highlighter.
            /// </summary>
            private OD _parent;

            /// <summary>
            ///     Initialises a new instance of the <see cref="LeagueTableRow" /> class.
            /// </summary>
            /// <param name="d">The template.</param>
            /// <param name="parent">The row's parent.</param>
            /// <param name="data">The team data.</param>
            /// <param name="yPos">The row's y position.</param>
            public LeagueTableRow(ND d, OD parent, ATE.ZSE data, int yPos)
            {
                _font = new IM(LQ.LO.AB, LQ.KQ.OO.DD(data.KB), null).LB();
                _row = new BN(UnityEngine.Object.Instantiate(d.TL));
                _row.BM = parent;
                _row.FM = new Vector3(1f, 1f, 1f);
                _row.ZL = ZJ.KB(new Vector3(0f, 0f, 0f));
                _row.YL = new Vector3(0f, yPos, 1f);
                MeshRenderer[] Renderers = ((ND)FK.HB(_row, "Flag")).TL.GetComponentsInChildren<MeshRenderer>();
                PJ.AB(Renderers, SetMaterial);
                // Every label in the row is given the same alignment value.
                int alignment = UM.JB<int>(2, 2, 1);
                _labelName = CreateName(_row, data.OB, alignment);
                // The metric columns are spaced about 124 units apart along x, starting at -1000.
                // The gaps are not all equal, though: F is 114 from L.
                _labelP = CreateMetric(_row, "MetricLabelP", -1000f, data.PB, alignment);
                _labelW = CreateMetric(_row, "MetricLabelW", -1124f, data.RB, alignment);
                _labelL = CreateMetric(_row, "MetricLabelL", -1248f, data.NB, alignment);
                _labelF = CreateMetric(_row, "MetricLabelF", -1362f, data.LB, alignment);
                _labelA = CreateMetric(_row, "MetricLabelA", -1486f, data.JB, alignment);
                _labelZ = CreateMetric(_row, "MetricLabelZ", -1610f, data.QB, alignment);
            }

            /// <summary>
            ///     Creates a metric.
            /// </summary>
            /// <param name="parent">The parent.</param>
            /// <param name="name">The name.</param>
            /// <param name="xPos">The x position.</param>
            /// <param name="text">The text.</param>
            /// <param name="alignment">The alignment.</param>
            /// <returns>The label.</returns>
            private static OD CreateMetric(OD parent, string name, float xPos, string text, int alignment)
            {
                DBC label = DBC.XR(name, text, null, LQ.JN.DB, 50f, parent, new IG(xPos, -270f), null, 2f + DBC.JU(0.1f), null, Color.white, null, NG.BB(NG.BB(180f)), null, LAC.Outline | LAC.Shadow | LAC.Bevel, CBC.Center, EBC.MiddleRight, null, null, null, NG.BB(NG.BB(2f)), null, null, null, null, null, null, false);
                // Labels are turned 180 degrees about y and their scale is reset to one. This
                // matches the row's orientation inside the table, which is itself rotated by 180.
                YJ.HB(label, 0f, 180f, 0f);
                ((QD)label).FM = Vector3.one;
                return label;
            }
            /// <summary>
            ///     Creates the team's name.
            /// </summary>
            /// <param name="parent">The parent.</param>
            /// <param name="message">The message.</param>
            /// <param name="alignment">The alignment.</param>
            /// <returns>The label.</returns>
            private static OD CreateName(OD parent, string message, int alignment)
            {
                DBC label = DBC.XR("NameLabel", message, null, LQ.JN.DB, 50f, parent, new IG(-184f, -275f), null, 2f + DBC.JU(0.1f), null, Color.white, null, NG.BB(NG.BB(700f)), null, LAC.Shadow | LAC.Bevel, CBC.Left, EBC.MiddleRight, null, null, null, NG.BB(NG.BB(2.3f)), null, null, null, null, null, null, false);
                YJ.HB(label, 0f, 180f, 0f);
                ((QD)label).FM = Vector3.one;
                return label;
            }

            /// <summary>
            ///     Sets the highlighter.
            /// </summary>
            public OD Highlighter
            {
                set
                {
                    _parent = value;
                    // The highlighter is reparented to this row and offset slightly behind it (z
                    // 5), so it follows the row and is destroyed together with it in Dispose.
                    _parent.BM = _row;
                    _parent.YL = new Vector3(-8f, -218f, 5f);
                }
            }

            /// <summary>
            ///     Frees resources.
            /// </summary>
            public void Dispose()
            {
                IJ.AB(_font);
                // The row disposes of the highlighter it was given, so ownership of that shared
                // object passes to the last row that received it.
                IJ.AB(_parent);
                IJ.AB(_labelP);
                IJ.AB(_labelW);
                IJ.AB(_labelL);
                IJ.AB(_labelF);
                IJ.AB(_labelA);
                IJ.AB(_labelZ);
                IJ.AB(_labelName);
                IJ.AB(_row);
            }

            /// <summary>
            ///     Sets the row's font.
            /// </summary>
            /// <param name="i">The renderer.</param>
            private void SetMaterial(MeshRenderer i)
            {
                // Every mesh under the Flag node uses the material of this row's own font, which
                // is built from the team's data.
                i.material = _font.OB;
            }
        }
    }
}
