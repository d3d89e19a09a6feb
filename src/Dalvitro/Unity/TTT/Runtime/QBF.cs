/*
 * Builds and animates a match results screen. NS first creates the atlases and the contentPanel,
 * then places the title, match, games and statistics panels under it, plus either restart buttons
 * or a tap-to-continue label. MS plays these in with DoShow, then runs the trophy and boost reward
 * steps before the caller's callback. AQ and BQ move contentPanel away again. The nested panels
 * take the owning QBF so they can parent to its contentPanel and take sprites from its atlases, so
 * NS must create those first.
 */
using System;
using System.Collections;
using Dalvitro.Unity.TTT.Multiplayer;
using UnityEngine;
using Lanrimex.Core;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Both AQ and BQ end by moving contentPanel and take an optional callback; CP forwards to AQ.
    /// Everything shown is read from results, and reward views come from rewardFactory.
    /// </summary>
    public sealed class QBF : KVE<RBF>
      , RDB
      , BDB
      , KBF
      , ZDB
      , QCB
      , IDisposable
    {
        private readonly AHB rewardFactory;
        private readonly XDF texts;
        /// <summary>
        /// Holds the data for the whole screen: flag and player data, title text, statistics,
        /// per-game data and trophy ids. Its flags choose restart buttons (NB), a fade overlay (QB)
        /// and a boost giveaway (UB).
        /// </summary>
        private readonly WBF results;
        
        /// <summary>
        /// Set only when results.UB is true and GiveBoostGiveaway runs; otherwise it stays null.
        /// </summary>
        private WDB boostGiveaway;
        
        /// <summary>
        /// Assigned by NS in both branches, so AQ, BQ and DoShow use it without a null check.
        /// </summary>
        private TOD tapToContinueLabel;
        /// <summary>
        /// Set only in DoShow when results.QB is true, which is why AQ and BQ reach it with the
        /// null-conditional operator.
        /// </summary>
        private BPD.YOD fadeOverlay;
        private GamesPanel gamesPanel;
        private AI contentPanel;
        private MatchPanel matchPanel;
        private HM iconsAtlas;
        private HM player1FlagAtlas;
        private HM player2FlagAtlas;
        /// <summary>
        /// Set only when results.NB is true; DoShow tests the same flag before animating it.
        /// </summary>
        private TOD restartButtons;
        private StatisticsPanel statisticsPanel;
        private YHC titleLabel;
        /// <summary>
        /// Set only when results.TB holds at least one id; otherwise it stays null.
        /// </summary>
        private DEB trophiesWonView;
        
        public void CP(Action i) => 
            AQ(i);

        /// <summary>
        /// The overlay fades over .4 s while contentPanel moves by VHG.PB over .5 s. The callback i
        /// is attached to the panel move, so it runs when the move completes, not when the fade
        /// ends.
        /// </summary>
        public void AQ(Action i = null)
        {
            LDB();
            FQ();
            fadeOverlay?.CB(0, .4f);
            contentPanel
                .QB(to: .5f,
                    moveBy: VHG.PB,
                    easeType: iTween.EaseType.easeInOutQuad,
                    onComplete: i);
            
            TR.MB.FD().WB();
        }

        /// <summary>
        /// Unlike AQ, this also clears the label's BM and fades the label out. It then moves the
        /// panel by -VHG.SB minus a further 200 scaled units with an ease-in curve, so the motion
        /// speeds up as it leaves.
        /// </summary>
        public void BQ(Action i = null)
        {
            LDB();
            FQ();
            fadeOverlay?.CB(0, .4f);
            tapToContinueLabel.BM = null;
            tapToContinueLabel.XQ(0, .4f);
            contentPanel
                .QB(to: .5f,
                    move: -VHG.SB - NG.BB(200),
                    easeType: iTween.EaseType.easeInQuad,
                    onComplete: i);
            
            TR.MB.FD().WB();
        }

        /// <summary>
        /// The steps are chained in a fixed order: DoShow, the trophy step, the boost step, base.GQ
        /// and then the caller's i. The reward steps call onDone at once when there is nothing to
        /// give. Otherwise they hand onDone to the view they create, so the chain moves on only
        /// when that view invokes it.
        /// </summary>
        protected override void MS(Action i)
        {
            FQ();
            YE.AF();
            
            KC.AB(DoShow)
                .GB(GiveTrophiesWon)
                .GB(GiveBoostGiveaway)
                .GB(base.GQ)
                .GB(i)
                .FB();
        }

        /// <summary>
        /// Several fields may still be null at this point. fadeOverlay is set only when results.QB
        /// is true and restartButtons only when results.NB is true. trophiesWonView and
        /// boostGiveaway are set only when their reward step found something to give.
        /// </summary>
        protected override void FR()
        {
            EM.AB<HM>(iconsAtlas);
            EM.AB<HM>(player1FlagAtlas);
            EM.AB<HM>(player2FlagAtlas);
            
            IJ.AB(trophiesWonView);
            IJ.AB(boostGiveaway);
            IJ.AB(tapToContinueLabel);
            IJ.AB(restartButtons);
            IJ.AB(contentPanel);
            IJ.AB(fadeOverlay);
        }

        /// <summary>
        /// The order matters. The three atlases and contentPanel must exist before MatchPanel and
        /// GamesPanel are constructed, because their constructors read owner.iconsAtlas, the flag
        /// atlases and owner.contentPanel.
        /// </summary>
        protected override void NS()
        {
            iconsAtlas = new IM(LQ.LO.BB, LQ.KQ.OO.EE).LB();
            
            // Each player's flag atlas is built from its own entry in results.PB (IB for player 1,
            // MB for player 2). MatchPanel later draws the P1Flag and P2Flag images from them.
            player1FlagAtlas = new IM(
                GW: LQ.LO.BB,
                VW: LQ.KQ.OO.DD(results.PB.IB))
                .LB();
            
            player2FlagAtlas = new IM(
                GW: LQ.LO.BB,
                VW: LQ.KQ.OO.DD(results.PB.MB))
                .LB();

            // Every element on this screen is parented here, so AQ and BQ move the whole screen by
            // moving this one object.
            contentPanel = new AI("Results", null, EG.CB(0f, 0f));
            
            titleLabel = YHC.XR(
                    gameObjectName: "Title",
                    text: results.SB,
                    textStyle: XGC.QB,
                    overrideScaledMainFontSize: NG.BB(132),
                    parent: contentPanel,
                    position: MG.CB(480f, 75f),
                    depth: 7 + YHC.JU(.1f),
                    width: NG.BB(900),
                    pivot: GHC.Center,
                    alignment: XHC.Center,
                    overflow: ZHC.Clamp,
                    lineSpacing: 13,
                    spaceSize: NG.BB(5.28f));
            titleLabel.PB(easeType: iTween.EaseType.linear);

            statisticsPanel = new StatisticsPanel(this, results.RB);
            statisticsPanel.SO(null);
            matchPanel = new MatchPanel(this, results.PB);
            gamesPanel = new GamesPanel(this, results.OB);
                
            // Both branches assign tapToContinueLabel; restart buttons are added only when
            // results.NB is true.
            if (results.NB)
                CreateRestartButtons();
            else
                CreateTapToContinue();
                
            FK.JB(contentPanel, NL.ML.AB);
        }
        
        /// <summary>
        /// Starts the title, match, games and statistics animations together. After .5 s it fades
        /// in the label (and the buttons, when results.NB is true) over .4 s. It calls onDone .6 s
        /// later, about 1.1 s after starting, so those fades have finished.
        /// </summary>
        private IEnumerator DoShow(Action onDone)
        {
            // Only this branch creates the overlay, so on the QB-false path it stays null for the
            // whole screen's life.
            if (results.QB)
                fadeOverlay = BPD.AB(0, .4f, .6f);

            TR.MB.GD().WB();

            titleLabel
                .QB(
                    to: .4f,
                    moveBy: GG.BB(75),
                    easeType: iTween.EaseType.easeInOutQuad);
            NJ.EB(titleLabel, 1f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, .4f);

            matchPanel.Show();
            gamesPanel.Show();
            
            // An empty callback is passed because nothing waits for the statistics slide to
            // finish; the fixed waits below pace the sequence instead.
            statisticsPanel.RO(() => { });
            
            yield return new WaitForSeconds(.5f);
            
            tapToContinueLabel.VQ(0, .4f);
            if (results.NB)
                restartButtons.VQ(0, .4f);

            yield return new WaitForSeconds(.6f);
            
            onDone();
        }
        
        /// <summary>
        /// results.TB must not be null, since its Length is read. An empty array means no trophies
        /// and goes straight to onDone.
        /// </summary>
        private void GiveTrophiesWon(Action onDone)
        {
            int[] trophyIds = results.TB;
            if (trophyIds.Length == 0)
            {
                onDone();
                return;
            }

            // onDone is not called here. The created view receives it, so the show chain continues
            // only when that view invokes it.
            trophiesWonView = rewardFactory.CreateTrophiesWon(trophyIds, onDone);
            trophiesWonView.TO();
        }
        
        /// <summary>
        /// Works like GiveTrophiesWon, gated on the results.UB flag instead of an id list;
        /// results.VB is handed to the factory along with onDone.
        /// </summary>
        private void GiveBoostGiveaway(Action onDone)
        {
            if (!results.UB)
                onDone();
            else
            {
                boostGiveaway = rewardFactory.CreateRandomBoostGiveaway(results.VB, onDone);
                boostGiveaway.TO();    
            }
        }
        
        /// <summary>
        /// Used when results.NB is false: a lone label with a fixed vertical offset of OG.BB(46) at
        /// depth 7.
        /// </summary>
        private void CreateTapToContinue()
        {
            tapToContinueLabel = TOD.OX(
                actionOnClick: OnTapToContinue,
                yDistance: OG.BB(46),
                parent: contentPanel,
                depth: 7);
        }
        
        /// <summary>
        /// The buttons are created first because the label's yDistance is read from
        /// restartButtons.TT, which places the label relative to the buttons.
        /// </summary>
        private void CreateRestartButtons()
        {
            restartButtons = TOD.QX(
                actionOnMatch: OnRestartGamePressed,
                actionOnAI: OnAIRestartGamePressed,
                spriteName1: texts.AB.IB,
                spriteName2: texts.BB.IB,
                width: FG.BB(660),
                xDistance: OG.BB(46),
                parent: contentPanel);
                
            tapToContinueLabel = TOD.OX(
                actionOnClick: OnTapToContinue,
                yDistance: restartButtons.TT,
                xDistance: OG.BB(46),
                parent: contentPanel,
                depth: 7);
        }
        
        /// <summary>
        /// All three handlers call FQ before their YE action, as AQ, BQ and MS also do.
        /// </summary>
        private void OnTapToContinue()
        {
            FQ();
            YE.CG();
        }
        
        private void OnRestartGamePressed()
        {
            FQ();
            YE.DG();
        }

        private void OnAIRestartGamePressed()
        {
            FQ();
            YE.EG();
        }
        
        /// <summary>
        /// Builds the two-row head-to-head block once, in its constructor; Show only slides it.
        /// </summary>
        private sealed class MatchPanel
        {
            private readonly CHC panel;
            
            public MatchPanel(QBF owner, WBF.TBF data)
            {
                // Each player-2 element sits about 70 units below its player-1 counterpart: the
                // boxes at 20 and 90, the counts at about 60 and 130, the names at 60 and 132, and
                // the flags at 42 and 112.
                panel = CHC.CT(MG.CB(-20, 140), 16, 6, owner.contentPanel, "MatchPanel", 5f);
                
                LL.XR(
                    GS: owner.iconsAtlas.OB,
                    HS: ZQD.DB,
                    IS: null,
                    JS: "PlayerNameBoxes",
                    KS: MG.CB(124, 20),
                    LS: null,
                    RS: 5,
                    SS: panel);
                
                LL.XR(
                    GS: owner.iconsAtlas.OB,
                    HS: data.JB,
                    IS: null,
                    JS: "P1GamesBox",
                    KS: MG.CB(40, 20),
                    LS: null,
                    RS: 6,
                    SS: panel);
                
                LL.XR(
                    GS: owner.iconsAtlas.OB,
                    HS: data.NB,
                    IS: null,
                    JS: "P2GamesBox",
                    KS: MG.CB(40, 90),
                    LS: null,
                    RS: 6,
                    SS: panel);

                // DGC.AB is given five y candidates that differ only in the first, so one case
                // places the count a unit higher.
                YHC.XR(
                    gameObjectName: "P1Games",
                    text: data.KB,
                    fontType: LQ.JN.DB,
                    overrideScaledMainFontSize: NG.BB(40),
                    parent: panel,
                    position: MG.CB(86, DGC.AB(59, 60, 60, 60, 60)),
                    depth: 7 + YHC.JU(.1f),
                    color: Color.white,
                    width: NG.BB(50),
                    pivot: GHC.Center,
                    alignment: XHC.Center,
                    overflow: ZHC.Clamp);
                
                YHC.XR(
                    gameObjectName: "P2Games",
                    text: data.OB,
                    fontType: LQ.JN.DB,
                    overrideScaledMainFontSize: NG.BB(40),
                    parent: panel,
                    position: MG.CB(86, DGC.AB(130, 131, 131, 131, 131)),
                    depth: 7 + YHC.JU(.1f),
                    color: Color.white,
                    width: NG.BB(50),
                    pivot: GHC.Center,
                    alignment: XHC.Center,
                    overflow: ZHC.Clamp);
                
                YHC.XR(
                    gameObjectName: "P1Name",
                    text: data.LB,
                    fontType: LQ.JN.DB,
                    overrideScaledMainFontSize: NG.BB(40),
                    parent: panel,
                    position: MG.CB(144, 60),
                    depth: 6 + YHC.JU(.1f),
                    color: Color.white,
                    width: NG.BB(304),
                    pivot: GHC.Left,
                    alignment: XHC.Left,
                    overflow: ZHC.Clamp);
                
                YHC.XR(
                    gameObjectName: "P2Name",
                    text: data.PB,
                    fontType: LQ.JN.DB,
                    overrideScaledMainFontSize: NG.BB(40),
                    parent: panel,
                    position: MG.CB(144, 132),
                    depth: 6 + YHC.JU(.1f),
                    color: Color.white,
                    width: NG.BB(304),
                    pivot: GHC.Left,
                    alignment: XHC.Left,
                    overflow: ZHC.Clamp);
                
                // The same sprite name, RQ.AB, is looked up in each player's own atlas. The two
                // flags differ only by which results.PB entry NS built that atlas from.
                LL.XR(
                    GS: owner.player1FlagAtlas.OB,
                    HS: RQ.AB,
                    IS: null,
                    JS: "P1Flag",
                    KS: MG.CB(460, 42),
                    LS: null,
                    RS: 7,
                    SS: panel)
                    .GS = .48f;
                
                LL.XR(
                    GS: owner.player2FlagAtlas.OB,
                    HS: RQ.AB,
                    IS: null,
                    JS: "P2Flag",
                    KS: MG.CB(460, 112),
                    LS: null,
                    RS: 7,
                    SS: panel)
                    .GS = .48f;
                
                panel.NB(easeType: iTween.EaseType.linear);
            }

            /// <summary>
            /// Slides the panel by -18 scaled units in local space over .4 s, with no completion
            /// callback; DoShow relies on its own waits.
            /// </summary>
            public void Show() =>
                panel.QB(
                    to: .4f,
                    move: -NG.BB(18),
                    easeType: iTween.EaseType.easeInOutQuad,
                    isLocalSpace: true);
        }
        
        /// <summary>
        /// Unlike the other two panels, this one is a KVE&lt;NTF&gt; with its own NS build, MS show
        /// and FR override. It keeps owner to reach contentPanel and texts.
        /// </summary>
        private sealed class StatisticsPanel : KVE<NTF>
        {
            private readonly WBF.UBF statistics;
            private readonly QBF owner;

            private CHC panel;
            private HM atlas;
            
            public StatisticsPanel(QBF owner, WBF.UBF statistics) : base(new NTF())
            {
                this.owner = owner;
                this.statistics = statistics;
            }

            /// <summary>
            /// The slide distance, OG.BB(302), equals the 302 in the panel size set in NS.
            /// </summary>
            protected override void MS(Action i) =>
                panel.QB(
                    to: .4f,
                    moveBy: OG.BB(302),
                    easeType: iTween.EaseType.easeInOutQuad,
                    isLocalSpace: true,
                    onComplete: i);

            protected override void FR() =>
                EM.AB<HM>(atlas);

            protected override void NS()
            {
                // The textures and the _XVert float are set on this material before it is passed
                // to the panel as renderTreeMaterial.
                Material material = new Material(LQ.LO.JO.MB);

                // statistics.DB is a delegate, invoked once here to supply the atlas input.
                atlas = new IM(
                    GW: LQ.LO.AB,
                    VW: statistics.DB.Invoke())
                    .LB();

                material.SetTexture("_MainTex", LQ.KQ.OO.MO.AB);
                material.SetTexture("_SubTex", LQ.KQ.OO.MO.DB);
                material.SetFloat("_XVert", .28f);
                
                panel = CHC.XR(
                        size: MG.CB(50, 302),
                        depth: 24,
                        direction: 6,
                        renderTreeMaterial: material,
                        objectName: "MatchStatisticsPanel",
                        parent: owner.contentPanel);

                LL.XR(
                    GS: atlas.OB,
                    HS: UH.CB(133f, 187f),
                    IS: null,
                    JS: "WiffWaff",
                    KS: MG.CB(35, -5),
                    LS: null,
                    RS: 14,
                    SS: panel);

                // The x value 545 - 261 = 284 gives the title the same left edge as LabelsLeft;
                // LabelsRight starts at 545, the right column's edge.
                YHC.XR(
                    gameObjectName: "Title",
                    text: owner.texts.EB.IB,
                    depth: 8 + YHC.JU(.1f),
                    color: Color.white,
                    overrideScaledMainFontSize: NG.BB(40),
                    fontType: LQ.JN.DB,
                    parent: panel,
                    position: MG.CB(545 - 261, 10 + 22),
                    width: NG.BB(540),
                    pivot: GHC.TopLeft,
                    alignment: XHC.Left,
                    overflow: ZHC.Shrink,
                    spaceSize: NG.BB(4));

                YHC.XR(
                    gameObjectName: "LabelsLeft",
                    text: owner.texts.FB.IB,
                    fontType: LQ.JN.DB,
                    overrideScaledMainFontSize: NG.BB(22),
                    parent: panel,
                    position: MG.CB(284, 88),
                    depth: 8 + YHC.JU(.1f),
                    color: Color.white,
                    width: NG.BB(204),
                    pivot: GHC.TopLeft,
                    alignment: XHC.Left,
                    overflow: ZHC.None,
                    spaceSize: NG.BB(2.2f),
                    colorAspectRatio: .9f);
                
                YHC.XR(
                    gameObjectName: "LabelsRight",
                    text: owner.texts.GB.IB,
                    fontType: LQ.JN.DB,
                    overrideScaledMainFontSize: NG.BB(22),
                    parent: panel,
                    position: MG.CB(545, 88),
                    depth: 8 + YHC.JU(.1f),
                    color: Color.white,
                    width: NG.BB(220),
                    pivot: GHC.TopLeft,
                    alignment: XHC.Left,
                    overflow: ZHC.None,
                    spaceSize: NG.BB(2.2f),
                    colorAspectRatio: .9f);
                
                // The values form two columns of three. Indices 0-2 sit at x = 545 - 60 = 485 and
                // indices 3-5 at x = 835 - 67 = 768, with i and i + 3 sharing a row. For example,
                // i = 4 gives x 768 and the second-row y from DGC.AB(130, 137, 137, 135, 135). Any
                // index of 6 or more lands at x 768 and y 0.
                for (int i = 0; i < statistics.CB.Length; i++)
                {
                    int xPos = i < 3 ? 545 - 60 : 835 - 67;
                    float yPos = 
                        i == 0 || i == 3 
                            ? DGC.AB(104f, 107f, 107f, 107f, 107f) 
                        : i == 1 || i == 4 
                            ? DGC.AB(130f, 137f, 137f, 135f, 135f) 
                        : i == 2 || i == 5 
                            ? DGC.AB(156f, 167f, 167f, 164f, 164f) 
                            : 0;

                    YHC.XR(
                        gameObjectName: "Value"+i,
                        text: statistics.CB[i],
                        fontType: LQ.JN.BB,
                        overrideScaledMainFontSize: NG.BB(24),
                        parent: panel,
                        position: MG.CB(xPos, yPos),
                        depth: 8 + YHC.JU(.1f),
                        color: Color.white,
                        width: NG.BB(58),
                        pivot: GHC.Left,
                        alignment: XHC.Left,
                        overflow: ZHC.Clamp);
                }
                
                panel.MM = VHG.PB + OG.BB(50);
            }
        }
        
        /// <summary>
        /// Shows each game's result circles and counts for both players. Show slides it by
        /// NG.BB(552), the same figure as its starting x of 552.
        /// </summary>
        private sealed class GamesPanel
        {
            private readonly CHC panel;
            
            public GamesPanel(QBF owner, WBF.SBF data)
            {
                panel = CHC.ET(MG.CB(552, 140), 12, 6, owner.contentPanel, "GamesPanel", 5f);
                
                // data.GB is indexed with the same k, so it must be at least as long as data.EB.
                // Columns are 70 apart; for game k = 2 both circles sit at x = 16 + 140 = 156, at
                // y 20 and 92.
                for (int k = 0; k < data.EB.Length; k++)
                {
                    string p1 = "P1GamesCircle" + k;
                    OH op1 = data.EB[k];
                    
                    LL.XR(
                        GS: owner.iconsAtlas.OB,
                        HS: op1,
                        IS: null,
                        JS: p1,
                        KS: MG.CB(16 + k * 70, 20),
                        LS: null,
                        RS: 4,
                        SS: panel);
                    
                    string p2 = "P2GamesCircle" + k;
                    OH op2 = data.GB[k];
                    
                    LL.XR(
                        GS: owner.iconsAtlas.OB,
                        HS: op2,
                        IS: null,
                        JS: p2,
                        KS: MG.CB(16 + k * 70, 92),
                        LS: null,
                        RS: 4,
                        SS: panel);
                }
                
                // This loop runs over FB and indexes HB with the same k, so HB must be at least as
                // long as FB. Each label's x, 60 + 70k, sits 44 units right of its circle's x, 16
                // + 70k.
                for (int k = 0; k < data.FB.Length; k++)
                {
                    YHC.XR(
                        gameObjectName: "P1Games" + k,
                        text: data.FB[k],
                        depth: 8 + YHC.JU(.1f),
                        color: Color.white,
                        width: NG.BB(DGC.AB(40, 36, 36, 36, 36)),
                        overrideScaledMainFontSize: NG.BB(40),
                        fontType: LQ.JN.DB,
                        parent: panel,
                        position: MG.CB(60 + k * 70, DGC.AB(57, 58, 58, 58, 58)),
                        pivot: GHC.Center,
                        alignment: XHC.Center,
                        overflow: ZHC.Clamp);
                    
                    YHC.XR(
                        gameObjectName: "P2Games" + k,
                        text: data.HB[k],
                        depth: 8 + YHC.JU(.1f),
                        color: Color.white,
                        width: NG.BB(DGC.AB(40, 36, 36, 36, 36)),
                        overrideScaledMainFontSize: NG.BB(40),
                        fontType: LQ.JN.DB,
                        parent: panel,
                        position: MG.CB(60 + k * 70, DGC.AB(129, 130, 130, 130, 130)),
                        pivot: GHC.Center,
                        alignment: XHC.Center,
                        overflow: ZHC.Clamp);
                }
                
                panel.OB(easeType: iTween.EaseType.linear);
            }

            /// <summary>
            /// Like MatchPanel.Show, this moves in local space over .4 s without a callback, so
            /// DoShow's waits alone decide when the sequence moves on.
            /// </summary>
            public void Show() =>
                panel.QB(
                    to: .4f,
                    move: NG.BB(552),
                    easeType: iTween.EaseType.easeInOutQuad,
                    isLocalSpace: true);
        }
    }
}
