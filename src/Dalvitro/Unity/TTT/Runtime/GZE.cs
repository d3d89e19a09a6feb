/*
 * Builds and animates a league standings screen: a panel with column headings for games played,
 * wins, losses, goals scored, goals conceded and points, a table whose rows are cloned from a
 * template, and a back button plus a next or finish button. GZE reads its data from the IZE model
 * and its captions from WDF texts. NS creates the objects in dependency order, and the public CP
 * and SP to XP methods, MS and the navigation callbacks move them in and out and set isActive. FR
 * passes every object it created to IJ.AB. The nested LeagueRow holds one row's clone, its flag
 * material and its labels.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;
    using System.Linq;
    using Dalvitro.Unity;
    using Dalvitro.Unity.TTT.DTO;
    using Dalvitro.Unity.TTT.Multiplayer;
    using UnityEngine;
    using Lanrimex.Core;
    using Lanrimex.Unity.Core;
    
    public sealed class GZE : KVE<DZE>, ODB, BDB, EZE, ZDB, QCB, IDisposable
    {
        /// <summary>
        /// model and texts are stored first because NS and the title and heading builders read them
        /// later; OnBack is handed to the inherited NDB.
        /// </summary>
        public GZE(IZE model, DZE screen, WDF texts) : base(screen)
        {
            this.model = model;
            this.texts = texts;
            screen.RD = this;
            this.NDB(this.OnBack);
        }
        
        /// <summary>
        /// The panel goes at x 14 and the top supplied by the model; variant is forwarded unchanged
        /// to CHC.CT together with the fixed value 26.
        /// </summary>
        private static OD CreatePanel(OD parent, Int32 top, Int32 variant)
        {
            var name = "Panel";
            var container = parent;
            return CHC.CT(MG.CB(new MG(14F, top)), 26, variant, container, name, 0F);
        }
        
        private static TOD CreateFinishButton(Action onClick)
        {
            return TOD.OX(onClick, GG.BB(GG.BB(80F)), null, null, 8F);
        }
        
        /// <summary>
        /// The material must already exist, so NS creates tableMaterial before calling this; the
        /// table is placed at x 46 and the given top.
        /// </summary>
        private static SD CreateTable(OD parent, HM material, Int32 top)
        {
            var table = SD.XR("LeagueTable", LQ.CO.RN.FB, material, parent, MG.CB(new MG(46F, top)), null, 2F);
            YJ.SB(table, 180F);
            return table;
        }
        
        private static TOD CreateNextButton(Action onClick)
        {
            return TOD.RX(onClick, GG.BB(GG.BB(80F)), null, null, 8F);
        }
        
        private static TOD CreateBackButton(Action onClick)
        {
            return TOD.UX(onClick, GG.BB(GG.BB(80F)), null, null, 8F);
        }
        
        /// <summary>
        /// Builds one row per entry, each cloned from the RowTemplate node under Rows and placed 78
        /// lower than the one before: index 0 gets top 0 and index 2 gets -156. Entries whose MB is
        /// set receive the one Highlighter node; if several are flagged, the setter runs for each
        /// and the last of them is the row whose root the highlighter's BM ends on. An empty
        /// entries array gives an empty result, and the template still goes to IJ.AB.
        /// </summary>
        private static LeagueRow[] CreateRows(OD table, IZE.HZE[] entries)
        {
            var highlighter = FK.HB(table, "Highlighter");
            var rowsNode = FK.HB(table, "Rows");
            var template = FK.HB(rowsNode, "RowTemplate");
            var result = new LeagueRow[entries.Length];
            
            for (var index = 0; index < entries.Length; index++)
            {
                result[index] = new LeagueRow(template, rowsNode, entries[index], index * -78);
                
                if (entries[index].MB)
                {
                    result[index].Highlighter = highlighter;
                }
            }
            
            // The template is handed to IJ.AB only after the loop, because every row instantiates
            // a copy of it.
            IJ.AB(template);
            return result;
        }
        
        /// <summary>
        /// Follows the same steps as HideUpwards, but it calls LDB first and calls EY rather than
        /// XQ on both buttons; onComplete is passed to the root's tween.
        /// </summary>
        public void CP(Action onComplete)
        {
            this.LDB();
            this.backButton.EY(0F, 0.4F);
            this.continueButton.EY(0F, 0.4F);
            ZH.QB(this.root, null, global::iTween.EaseType.easeInQuad, null, null, 0.5F, null, VHG.PB, null, global::iTween.LoopType.none, onComplete, null);
            TR.MB.FD().WB(0F);
        }
        
        /// <summary>
        /// SP and TP are identical: each marks the view active, which makes OP return the model's
        /// CC, and passes onComplete to RO.
        /// </summary>
        public void SP(Action onComplete)
        {
            this.isActive = true;
            this.RO(onComplete);
        }
        
        public void TP(Action onComplete)
        {
            this.isActive = true;
            this.RO(onComplete);
        }
        
        /// <summary>
        /// UP and VP clear isActive, so OP returns null from then on; they differ only in leaving
        /// through CP or through HideToLeft.
        /// </summary>
        public void UP(Action onComplete)
        {
            this.isActive = false;
            this.CP(onComplete);
        }
        
        public void VP(Action onComplete)
        {
            this.isActive = false;
            this.HideToLeft(onComplete);
        }
        
        /// <summary>
        /// Copies match.CB.UB into model.VB and match.DB.UB into model.WB, swaps in a next button,
        /// then chains onComplete through BJ.AB(0.1F).BB.
        /// </summary>
        public void WP(XCD match, Action onComplete)
        {
            this.model.VB = match.CB.UB;
            this.model.WB = match.DB.UB;
            this.ShowNextButton();
            BJ.AB(0.1F).BB(onComplete);
        }
        
        public void XP(Action onComplete)
        {
            this.ShowFinishButton();
            BJ.AB(0.1F).BB(onComplete);
        }
        
        /// <summary>
        /// Returns null while the view is inactive; otherwise it returns the model's CC cast to
        /// Int32.
        /// </summary>
        public Int32? OP()
        {
            if (!this.isActive)
            {
                return null;
            }
            
            return (Int32)this.model.CC;
        }
        
        /// <summary>
        /// onComplete is not given to the tween; it is chained through BJ.AB with 0.4, the same
        /// figure used for the tween and the button durations.
        /// </summary>
        protected override void MS(Action onComplete)
        {
            ZH.QB(this.root, null, global::iTween.EaseType.easeOutQuad, null, null, 0.4F, FG.BB(FG.BB(0F)), null, null, global::iTween.LoopType.none, null, null);
            this.backButton.VQ(0F, 0.4F, true, null);
            this.continueButton.VQ(0F, 0.4F, true, null);
            TR.MB.GD().WB(0F);
            BJ.AB(0.4F).BB(onComplete);
        }
        
        /// <summary>
        /// Rows go first, each through DisposeRow, before the table whose Rows node their clones
        /// were given as BM; navigation is handled last.
        /// </summary>
        protected override void FR()
        {
            PJ.AB(this.rows, DisposeRow);
            IJ.AB(this.panel);
            IJ.AB(this.table);
            IJ.AB(this.backButton);
            IJ.AB(this.continueButton);
            IJ.AB(this.root);
            IJ.AB(this.tableMaterial);
            IJ.AB(this.navigation);
        }
        
        /// <summary>
        /// Order matters: tableMaterial comes before CreateTable, the panel before the column
        /// headings, and the table before CreateRows, whose Highlighter, Rows and RowTemplate
        /// lookups search the table. When model.TB is set the headings sit at 90 and a header title
        /// goes on root; otherwise they sit at 87 and a table title also edits the table's edging
        /// nodes.
        /// </summary>
        protected override void NS()
        {
            this.root = new AI("LeagueTableView", null, EG.CB(new EG(0F, 0F)), null, null, 2F);
            this.tableMaterial = new IM(LQ.LO.AB, LQ.KQ.OO.SD, null).LB();
            this.panel = CreatePanel(this.root, this.model.XB, this.model.BC);
            this.table = CreateTable(this.root, this.tableMaterial, this.model.ZB);
            this.backButton = CreateBackButton(this.OnBack);
            
            if (this.model.TB)
            {
                this.CreateColumnHeaders(this.panel, 90F);
                this.CreateHeaderTitle(this.root);
            }
            else
            {
                this.CreateColumnHeaders(this.panel, 87F);
                this.CreateTableTitle(this.table, this.root);
            }
            
            this.rows = CreateRows(this.table, this.model.YB);
            FK.HB(this.table, "Edging").IM = 10F;
            // This runs after CreateTableTitle may already have passed Edging/Middle/C to YJ.NB,
            // so in either branch this YJ.AB call is the later one for that node.
            YJ.AB(FK.HB(this.table, "Edging/Middle/C"), -488.6F);
            this.root.LM = VHG.SB;
            OOD.DB(this.model.AC);
            // Navigation is created last, after every object its callbacks touch exists; it
            // receives HideUpwards, ShowFromBelow and OnSelect, and OnSelect forwards the chosen
            // index to model.DC.
            this.navigation = new TQC(this.HideUpwards, this.ShowFromBelow, this.OnSelect);
        }
        
        /// <summary>
        /// Clears BM on both buttons and passes the negative of VHG.SB, the value NS assigns to
        /// root.LM, to the root's tween along with onComplete.
        /// </summary>
        private void HideToLeft(Action onComplete)
        {
            this.backButton.XQ(0F, 0.4F);
            this.continueButton.BM = null;
            this.backButton.BM = null;
            this.continueButton.XQ(0F, 0.4F);
            this.backButton.XQ(0F, 0.4F);
            ZH.QB(this.root, null, global::iTween.EaseType.easeInQuad, null, null, 0.5F, -VHG.SB, null, null, global::iTween.LoopType.none, onComplete, null);
            TR.MB.FD().WB(0F);
        }
        
        /// <summary>
        /// Passed to navigation; it gives VHG.PB to the root's tween, and ShowFromBelow puts the
        /// negative of that same value into root.MM before running its own tween.
        /// </summary>
        private void HideUpwards(Action onComplete)
        {
            this.backButton.XQ(0F, 0.4F);
            this.continueButton.XQ(0F, 0.4F);
            ZH.QB(this.root, null, global::iTween.EaseType.easeInQuad, null, null, 0.5F, null, VHG.PB, null, global::iTween.LoopType.none, onComplete, null);
            TR.MB.FD().WB(0F);
        }
        
        private void CreateTableTitle(OD table, OD root)
        {
            var name = "Title";
            var text = this.texts.AB.IB;
            // The title is placed at (66, 213) on root with texts.AB.IB; the three edging edits
            // that follow happen only in this non-TB layout.
            YHC.XR(name, text, XGC.QB, null, NG.BB(NG.BB(88F)), root, MG.CB(new MG(66F, 213F)), null, 3F + YHC.JU(0.1F), null, null, null, NG.BB(NG.BB(420F)), null, GHC._, null, ZHC.MM, 8.666667F, null, null, NG.BB(NG.BB(3.52F)), null, null, null, null, null, null, false);
            FK.HB(table, "Edging/Bottom").HM = -526F;
            YJ.NB(FK.HB(table, "Edging/Middle/W"), 270F);
            YJ.NB(FK.HB(table, "Edging/Middle/E"), 454F);
            YJ.NB(FK.HB(table, "Edging/Middle/C"), 270F);
        }
        
        private void CreateHeaderTitle(OD root)
        {
            var name = "Title";
            var text = this.texts.EB.IB;
            YHC.XR(name, text, XGC.QB, null, NG.BB(NG.BB(66F)), root, MG.CB(new MG(44F, 47F)), null, 3F + YHC.JU(0.1F), null, null, null, NG.BB(NG.BB(440F)), null, GHC.OOO, null, ZHC.MD, 14.666667F, null, null, NG.BB(NG.BB(3.96F)), null, null, null, null, null, null, false);
        }
        
        /// <summary>
        /// Five stat headings are laid out left to right at x 530, 595, 655, 712 and 775, with the
        /// pts heading at 836, all at y 40 inside a PWLFAPts node placed at the given top.
        /// </summary>
        private void CreateColumnHeaders(OD panel, Single top)
        {
            var headers = new AI("PWLFAPts", null, MG.CB(new MG(0F, top)), panel, null, 0F);
            var playedName = "GamesPlayed";
            var playedText = this.texts.NB.IB;
            YHC played = YHC.XR(playedName, playedText, XGC.QB, null, NG.BB(NG.BB(77F)), headers, MG.CB(new MG(530F, 40F)), null, 4F + YHC.JU(0.1F), null, null, null, NG.BB(NG.BB(60F)), null, GHC.M, XHC.M, ZHC.MM, 7.5833335F, null, null, NG.BB(NG.BB(3.0800002F)), null, null, null, null, null, null, false);
            var winsName = "Wins";
            var winsText = this.texts.OB.IB;
            YHC wins = YHC.XR(winsName, winsText, XGC.QB, null, NG.BB(NG.BB(77F)), headers, MG.CB(new MG(595F, 40F)), null, 4F + YHC.JU(0.1F), null, null, null, NG.BB(NG.BB(60F)), null, GHC.M, XHC.M, ZHC.MM, 7.5833335F, null, null, NG.BB(NG.BB(3.0800002F)), null, null, null, null, null, null, false);
            var lossesName = "Losses";
            var lossesText = this.texts.PB.IB;
            YHC losses = YHC.XR(lossesName, lossesText, XGC.QB, null, NG.BB(NG.BB(77F)), headers, MG.CB(new MG(655F, 40F)), null, 4F + YHC.JU(0.1F), null, null, null, NG.BB(NG.BB(60F)), null, GHC.M, XHC.M, ZHC.MM, 7.5833335F, null, null, NG.BB(NG.BB(3.0800002F)), null, null, null, null, null, null, false);
            var scoredName = "GoalsScored";
            var scoredText = this.texts.QB.IB;
            YHC scored = YHC.XR(scoredName, scoredText, XGC.QB, null, NG.BB(NG.BB(77F)), headers, MG.CB(new MG(712F, 40F)), null, 4F + YHC.JU(0.1F), null, null, null, NG.BB(NG.BB(60F)), null, GHC.M, XHC.M, ZHC.MM, 7.5833335F, null, null, NG.BB(NG.BB(3.0800002F)), null, null, null, null, null, null, false);
            var concededName = "GoalsConceded";
            var concededText = this.texts.RB.IB;
            YHC conceded = YHC.XR(concededName, concededText, XGC.QB, null, NG.BB(NG.BB(77F)), headers, MG.CB(new MG(775F, 40F)), null, 4F + YHC.JU(0.1F), null, null, null, NG.BB(NG.BB(60F)), null, GHC.M, XHC.M, ZHC.MM, 7.5833335F, null, null, NG.BB(NG.BB(3.0800002F)), null, null, null, null, null, null, false);
            // The smallest LT among the five stat headings is written to the TT of all five, so
            // they share one value: LT values 6, 5.5, 7, 6 and 5 give every TT 5. The pts heading
            // is built separately and left out.
            var smallest = Math.Min(conceded.LT, Math.Min(Math.Min(played.LT, wins.LT), Math.Min(losses.LT, scored.LT)));
            conceded.TT = (played.TT = (wins.TT = (losses.TT = (scored.TT = smallest))));
            var pointsName = "pts";
            var pointsText = this.texts.MB.IB;
            YHC.XR(pointsName, pointsText, XGC.QB, null, NG.BB(NG.BB(38F)), headers, MG.CB(new MG(836F, 40F)), null, 4F + YHC.JU(0.1F), null, null, null, NG.BB(NG.BB(60F)), null, GHC.M, XHC.M, ZHC.MM, 9.12F, null, null, NG.BB(NG.BB(2.432F)), null, null, null, null, null, null, false);
        }
        
        /// <summary>
        /// Calls SO(null) before replacing continueButton; unlike ShowFinishButton, it does not
        /// call VQ on the new button.
        /// </summary>
        private void ShowNextButton()
        {
            this.SO(null);
            this.continueButton = CreateNextButton(this.OnNext);
        }
        
        private void ShowFinishButton()
        {
            this.SO(null);
            this.continueButton = CreateFinishButton(this.OnFinish);
            this.continueButton.VQ(0F, 0.4F, true, null);
        }
        
        /// <summary>
        /// OnBack, OnNext and OnFinish each call FQ first and then a YE method; only OnNext also
        /// calls OOD.GB and passes this view to YE.WF.
        /// </summary>
        private void OnBack()
        {
            this.FQ();
            this.YE.XF();
        }
        
        private void ShowFromBelow(Action onComplete)
        {
            this.root.MM = -VHG.PB;
            this.backButton.VQ(0F, 0.4F, true, null);
            this.continueButton.VQ(0F, 0.4F, true, null);
            ZH.QB(this.root, null, global::iTween.EaseType.easeOutQuad, null, null, 0.5F, null, GG.BB(GG.BB(0F)), null, global::iTween.LoopType.none, onComplete, null);
        }
        
        private void OnSelect(Int32 index)
        {
            this.model.DC(index);
        }
        
        private void OnNext()
        {
            this.FQ();
            OOD.GB();
            this.YE.WF(this);
        }
        
        private void OnFinish()
        {
            this.FQ();
            this.YE.VF();
        }
        
        /// <summary>
        /// It is static so FR can pass it as a method group to PJ.AB.
        /// </summary>
        private static void DisposeRow(LeagueRow row)
        {
            IJ.AB(row);
        }
        
        private readonly WDF texts;
        
        private readonly IZE model;
        
        private TQC navigation;
        
        /// <summary>
        /// Set by SP and TP, cleared by UP and VP, and read only by OP.
        /// </summary>
        private Boolean isActive;
        
        private AI root;
        
        private SD table;
        
        private HM tableMaterial;
        
        private OD panel;
        
        private TOD backButton;
        
        /// <summary>
        /// Replaced by ShowNextButton and ShowFinishButton, so it holds whichever of the two ran
        /// last.
        /// </summary>
        private TOD continueButton;
        
        /// <summary>
        /// Holds one row per model.YB entry, in the same order.
        /// </summary>
        private LeagueRow[] rows;
        
        /// <summary>
        /// Holds one cloned row: its own flag material built from entry.KB, the instantiated root,
        /// a name label, six metric labels and, if assigned, the highlighter. Dispose passes the
        /// material and labels to IJ.AB before the root they were created under.
        /// </summary>
        private sealed class LeagueRow : IDisposable
        {
            public LeagueRow(ND template, OD parent, IZE.HZE entry, Int32 top)
            {
                // Each row builds its own material from entry.KB, so each entry's flag gets a
                // separate material object.
                this.flagMaterial = new IM(LQ.LO.AB, LQ.KQ.OO.DD(entry.KB), null).LB();
                // Instantiate copies the GameObject of template.TL; the root is then given scale
                // 1, a zero rotation vector and y equal to top.
                this.root = new BN(UnityEngine.Object.Instantiate<GameObject>(template.TL));
                this.root.BM = parent;
                this.root.FM = new Vector3(1F, 1F, 1F);
                this.root.ZL = ZJ.KB(new Vector3(0F, 0F, 0F));
                this.root.YL = new Vector3(0F, top, 1F);
                // Every MeshRenderer on the Flag child and its descendants gets this row's
                // material through ApplyFlagMaterial.
                var renderers = ((ND)FK.HB(this.root, "Flag")).TL.GetComponentsInChildren<MeshRenderer>();
                PJ.AB(renderers, this.ApplyFlagMaterial);
                var labelMode = UM.JB(2, 2, 1);
                this.nameLabel = CreateNameLabel(this.root, entry.OB, labelMode);
                // The metric labels run from x -1000 to -1610 in steps of 124, except for a step
                // of 114 between the lost and goals-for labels; each label shows the matching
                // entry field.
                this.playedLabel = CreateMetricLabel(this.root, "MetricLabelP", -1000F, entry.PB, labelMode);
                this.wonLabel = CreateMetricLabel(this.root, "MetricLabelW", -1124F, entry.RB, labelMode);
                this.lostLabel = CreateMetricLabel(this.root, "MetricLabelL", -1248F, entry.NB, labelMode);
                this.forLabel = CreateMetricLabel(this.root, "MetricLabelF", -1362F, entry.LB, labelMode);
                this.againstLabel = CreateMetricLabel(this.root, "MetricLabelA", -1486F, entry.JB, labelMode);
                this.pointsLabel = CreateMetricLabel(this.root, "MetricLabelZ", -1610F, entry.QB, labelMode);
            }
            
            /// <summary>
            /// Setter only: it stores the highlighter, sets its BM to this row's root and places it
            /// at (-8, -218, 5).
            /// </summary>
            public OD Highlighter
            {
                set
                {
                    this.highlighter = value;
                    this.highlighter.BM = this.root;
                    this.highlighter.YL = new Vector3(-8F, -218F, 5F);
                }
            }
            
            public void Dispose()
            {
                IJ.AB(this.flagMaterial);
                IJ.AB(this.highlighter);
                IJ.AB(this.playedLabel);
                IJ.AB(this.wonLabel);
                IJ.AB(this.lostLabel);
                IJ.AB(this.forLabel);
                IJ.AB(this.againstLabel);
                IJ.AB(this.pointsLabel);
                IJ.AB(this.nameLabel);
                IJ.AB(this.root);
            }
            
            private static OD CreateMetricLabel(OD parent, String name, Single x, String text, Int32 labelMode)
            {
                YHC label = YHC.XR(name, text, null, LQ.JN.DB, 50F, parent, new IG(x, -270F), null, 2F + YHC.JU(0.1F), null, Color.white, null, NG.BB(NG.BB(180F)), null, GHC.Q, XHC.M, ZHC.MM, null, null, null, NG.BB(NG.BB(2F)), null, null, null, null, null, null, false);
                YJ.HB(label, 0F, 180F, 0F);
                label.FM = Vector3.one;
                return label;
            }
            
            private static OD CreateNameLabel(OD parent, String text, Int32 labelMode)
            {
                YHC label = YHC.XR("NameLabel", text, null, LQ.JN.DB, 50F, parent, new IG(-184F, -275F), null, 2F + YHC.JU(0.1F), null, Color.white, null, NG.BB(NG.BB(700F)), null, GHC.P, XHC.L, ZHC.MM, null, null, null, NG.BB(NG.BB(2.3F)), null, null, null, null, null, null, false);
                YJ.HB(label, 0F, 180F, 0F);
                label.FM = Vector3.one;
                return label;
            }
            
            private void ApplyFlagMaterial(UnityEngine.MeshRenderer renderer)
            {
                renderer.material = this.flagMaterial.OB;
            }
            
            private readonly HM flagMaterial;
            
            private readonly OD againstLabel;
            
            private readonly OD forLabel;
            
            private readonly OD lostLabel;
            
            private readonly OD playedLabel;
            
            private readonly OD wonLabel;
            
            private readonly OD pointsLabel;
            
            private readonly OD nameLabel;
            
            private readonly OD root;
            
            private OD highlighter;
        }
    }
}
