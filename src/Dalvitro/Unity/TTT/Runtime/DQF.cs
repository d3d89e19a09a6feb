/*
 * Builds and drives a match screen's views. The constructor links the view back to its presenter.
 * UB then loads the level, places the two camera rigs and creates every HUD widget under a root
 * named "Match". Most other methods read those widget fields without null checks, so they rely on
 * UB having run first. Results, intro and overlay methods build views through the factory and pass
 * completion Actions down chains of steps, so callers learn of each finish only through their
 * callbacks. Dispose releases the collected disposables, the root, the level, any open confirm or
 * results view, and the presenter.
 */
using System;
using UnityEngine;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Multiplayer;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class DQF : UPF, PGB, IDisposable
    {
        /// <summary>
        /// Collects views and fades registered through IJ.BB in CC and Fade, and is handed to the
        /// status bar. It is released first in Dispose.
        /// </summary>
        private readonly TC disposables;

        /// <summary>
        /// The view calls back into this presenter (LD, KD, QD) and reads its HD, MD, ND, OD and PD
        /// members when building views.
        /// </summary>
        private readonly EIF presenter;

        private readonly DHB viewFactory;

        private readonly DWF texts;

        private readonly ZHB levelProvider;

        /// <summary>
        /// The rig and widget fields below stay null until UB runs; mainRig and sideRig are set in
        /// BindRigs.
        /// </summary>
        private UPD mainRig;

        private MMB level;

        /// <summary>
        /// Replaced on each Fade call; earlier fades stay registered in disposables.
        /// </summary>
        private BPD.APD fade;

        private MJE overlay;

        /// <summary>
        /// Set by XB; each call replaces the previous reference.
        /// </summary>
        private HGB forfeitConfirm;

        /// <summary>
        /// Non-null only between YB creating the view and the last step of YB's chain, so Dispose
        /// only sees a view that is still open.
        /// </summary>
        private TGB gameResults;

        private AI root;

        private WED banner;

        private DGD scoreboard;

        private NXF playerPanel;

        private OD sideRig;

        private AXF statusBar;

        private FEB voiceChat;

        public DQF(DHB factory, DWF textSource, EIF controller, ZHB levelSource)
        {
            disposables = new TC();
            viewFactory = factory;
            texts = textSource;
            levelProvider = levelSource;
            presenter = controller;
            // Gives the presenter this view at construction, before UB has built any widget.
            presenter.ID = this;
        }

        public void VB()
        {
            Dalvitro.Unity.TTT.Runtime.ZC.WC.HB();
        }

        /// <summary>
        /// Chooses the results variant from p1's MB.RB. YHB.FC uses UGF; any other value uses WGF,
        /// the same variant HC uses.
        /// </summary>
        public UGB WB(string endBloodedFlag, ZEB p1Character, BFB p2Character, Action onFirst, Action onSecond, Action onThird)
        {
            MGB forfeitSplash = viewFactory.CreateForfeitSplash(endBloodedFlag);
            RFB results;
            if (p1Character.MB.RB == YHB.FC)
            {
                results = UGF.HB(texts.MatchResults);
            }
            else
            {
                results = WGF.HB(texts.MatchResults);
            }
            return ShowMatchResults(p1Character, p2Character, results, onFirst, onSecond, onThird, forfeitSplash);
        }

        /// <summary>
        /// VB runs before the confirm view is created and shown with TO.
        /// </summary>
        public void XB(Action onConfirm)
        {
            VB();
            forfeitConfirm = viewFactory.CreateForfeitConfirm(presenter.MD, onConfirm, true);
            forfeitConfirm.QO = 80f;
            forfeitConfirm.TO();
        }

        /// <summary>
        /// Steps in order: show the game results view, hide the HUD and that view, push
        /// playerPoints into the scoreboard and ZHD.BD, a 2f step, close the view, then dispose it
        /// and restore the HUD before onComplete.
        /// </summary>
        public void YB(string endMatchFlag, WFD playerPoints, int weightClassChangePoints, Action onComplete)
        {
            gameResults = viewFactory.CreateGameResults(endMatchFlag, playerPoints.CB.CB, playerPoints.DB.CB, weightClassChangePoints);
            Dalvitro.Unity.TTT.Runtime.KC.EB(delegate(Action x)
            {
                gameResults.SO(x);
            }).GB(delegate(Action x)
            {
                HideGameResults(x);
            }).GB(() =>
            {
                scoreboard.QB(playerPoints);
                scoreboard.KB();
                ZHD.BD.EW(playerPoints);
                ZHD.VC(delegate
                {
                });
            })
                .HB(2f)
                .GB(delegate(Action x)
                {
                    gameResults.CP(x);
                })
                .GB(() =>
                {
                    ((IDisposable)gameResults).Dispose();
                    gameResults = null;
                    scoreboard.PB();
                    statusBar.NK();
                    voiceChat.SN(0.5f);
                    onComplete();
                })
                .FB();
        }

        public void ZB()
        {
            scoreboard.KB();
        }

        public void BC(RFC.LFC displayResults)
        {
            banner.GB(displayResults);
        }

        /// <summary>
        /// All three result choices call the same onSelected. The view is also registered in
        /// disposables so Dispose releases it.
        /// </summary>
        public UGB CC(ZEB p1, BFB p2, Action onSelected)
        {
            VB();
            UGB result = viewFactory.CreateMatchResults(presenter.HD, p1, p2, VGF.HB(texts.MatchResults), onSelected, onSelected, onSelected);
            result.TO();
            IJ.BB(result, disposables);
            return result;
        }

        /// <summary>
        /// The title is built from the "MatchView.PlayerWins" text and matchWinText. The chain
        /// hides the HUD, runs the points animation around showing the results view, then fades and
        /// calls RO.
        /// </summary>
        public UGB DC(string matchWinText, ZEB p1, BFB p2, WFD pointsScored, byte cashEarned, Action onFirst, Action onSecond, Action onThird)
        {
            string text = XJ.BB(NCB.CB("MatchView.PlayerWins"), matchWinText);
            WPE pointsAnimation = new WPE(text, ZHD.BD, pointsScored);
            UGB resultsView = viewFactory.CreateMatchResults(presenter.HD, p1, p2, XGF.HB(cashEarned, p1, p2), onFirst, onSecond, onThird);
            pointsAnimation.JB();
            Dalvitro.Unity.TTT.Runtime.KC.CB(0.1f).GB(delegate(Action x)
            {
                HideHud(x);
            }).DB(pointsAnimation.HB)
                .GB(() =>
                {
                    resultsView.SO();
                })
                .HB(0.1f)
                .DB(pointsAnimation.LB)
                .HB(0.5f)
                .GB(() =>
                {
                    Fade();
                    resultsView.RO();
                })
                .GB(pointsAnimation.IB)
                .FB();
            return resultsView;
        }

        public DGB EC(QHB p1Icon)
        {
            DGB view = viewFactory.CreateEventSelectGuest(p1Icon);
            view.TO();
            return view;
        }

        public JHB FC(RHB p2Params)
        {
            JHB view = viewFactory.CreateEventSelectHost(p2Params, true);
            view.QQ(p2Params);
            view.TO();
            return view;
        }

        /// <summary>
        /// P1 disqualification uses the TGF results variant.
        /// </summary>
        public UGB GC(ZEB p1, BFB p2, Action onFirst, Action onSecond, Action onThird)
        {
            MGB splash = viewFactory.CreateP1DisqualificationSplash();
            RFB results = TGF.HB(texts.MatchResults);
            return ShowMatchResults(p1, p2, results, onFirst, onSecond, onThird, splash);
        }

        /// <summary>
        /// P2 disqualification passes p2.IB to the splash and uses WGF, as a forfeit does when p1's
        /// MB.RB is not YHB.FC.
        /// </summary>
        public UGB HC(ZEB p1, BFB p2, Action onFirst, Action onSecond, Action onThird)
        {
            MGB splash = viewFactory.CreateP2DisqualificationSplash(p2.IB);
            RFB results = WGF.HB(texts.MatchResults);
            return ShowMatchResults(p1, p2, results, onFirst, onSecond, onThird, splash);
        }

        public JPF IC(ZEB p1, BFB p2, Action onComplete)
        {
            // The player panel gets p1.PB before the intro is built.
            playerPanel.HB = p1.PB;
            KPF intro = new KPF(p1, p2, viewFactory, presenter.HD.OB, presenter.OD);
            // Order: intro.KB, hide the HUD, intro.JB, then onComplete.
            Dalvitro.Unity.TTT.Runtime.KC.EB(intro.KB).GB(delegate(Action x)
            {
                HideHud(x);
            }).GB(delegate(Action x)
            {
                intro.JB(x);
            })
                .GB(onComplete)
                .FB();
            return intro;
        }

        /// <summary>
        /// Collected disposables and the root go first. The presenter is disposed last, after the
        /// view's own objects.
        /// </summary>
        public void Dispose()
        {
            disposables.Dispose();
            root.Dispose();
            IJ.AB(level);
            OQD.GB();
            ZHD.WC();
            IJ.AB(forfeitConfirm);
            IJ.AB(gameResults);
            presenter.Dispose();
        }

        public void JC()
        {
            Dalvitro.Unity.TTT.Runtime.ZC.WC.IB();
        }

        /// <summary>
        /// The screen flash is optional. NotifyResultsShown runs with results.RO, and then a 4f
        /// step comes before onComplete.
        /// </summary>
        public WB KC(QGB results, bool screenFlash, Action onComplete)
        {
            if (screenFlash)
            {
                ZHD.VC();
            }
            OQD.LB();
            return Dalvitro.Unity.TTT.Runtime.KC.EB(results.SO)
                .GB(() =>
                {
                    DPD.JB(0.5f);
                })
                .HB(0.3f)
                .EB(results.RO, NotifyResultsShown)
                .HB(4f)
                .GB(onComplete)
                .FB();
        }

        public WB MC(QGB results, BIB matchResult, Action onMoved)
        {
            return Dalvitro.Unity.TTT.Runtime.KC.EB(delegate(Action next)
            {
                // The results view disposes itself only from its own CP callback. The rigs start
                // moving out at the same time.
                results.CP(delegate
                {
                    ((IDisposable)results).Dispose();
                });
                // next goes to the main rig tween, so onMoved and the HUD restore follow the end
                // of that tween.
                MoveRigsOut(next);
            }).GB(() =>
            {
                onMoved();
                scoreboard.JB(matchResult);
                statusBar.NK();
                voiceChat.SN(0.5f);
            })
                .FB();
        }

        /// <summary>
        /// Like KC but with no results view. It sends ETB directly and snaps the rigs back with
        /// ResetRigs instead of tweening them.
        /// </summary>
        public void LC(bool screenFlash, BIB matchResult, Action finishedAnimations)
        {
            if (screenFlash)
            {
                ZHD.VC();
            }
            OQD.LB();
            Dalvitro.Unity.TTT.Runtime.KC.EB(() =>
            {
                DPD.JB(0.5f);
            }).GB(delegate(Action onComplete)
            {
                presenter.KD(new ETB());
                ResetRigs();
                scoreboard.JB(matchResult);
                statusBar.NK();
                voiceChat.SN(0.5f);
                finishedAnimations();
            })
                .FB();
        }

        public void NC()
        {
            banner.JB();
        }

        public void OC(Action onComplete)
        {
            banner.LB();
            // onComplete is handed to BJ.AB(2f).BB rather than being called here.
            BJ.AB(2f).BB(onComplete);
        }

        public void PC()
        {
            TR.MB.YC().WB(0f);
        }

        public void QC()
        {
            TR.MB.VB().WB(0f);
            banner.MB();
        }

        public void RC()
        {
            TR.MB.AD().WB(0f);
        }

        /// <summary>
        /// The scoreboard's MB step and onShown run only after result.TO in the chain. TC below
        /// instead calls scoreboard.MB right away and hands onShown to HPF.
        /// </summary>
        public FPF SC(Action onShown, Action callback)
        {
            overlay.FB();
            banner.IB();
            playerPanel.IB();
            FPF result = new FPF(callback, texts.OverlayMessages);
            Dalvitro.Unity.TTT.Runtime.KC.EB(result.TO)
                .GB(() =>
                {
                    scoreboard.MB();
                    onShown();
                })
                .FB();
            return result;
        }

        /// <summary>
        /// Unlike SC, this calls JC first and gives HPF the banner and player panel.
        /// </summary>
        public FPF TC(Action onShown, Action callback)
        {
            JC();
            overlay.FB();
            banner.IB();
            scoreboard.MB();
            HPF result = new HPF(banner, playerPanel, callback, texts.OverlayMessages);
            result.TO(onShown);
            return result;
        }

        /// <summary>
        /// Same shape as SC but uses CPF and scoreboard.NB, with no player panel call.
        /// </summary>
        public CPF UC(Action onShown)
        {
            JC();
            overlay.FB();
            banner.IB();
            CPF result = new CPF(texts.OverlayMessages);
            Dalvitro.Unity.TTT.Runtime.KC.EB(result.TO)
                .GB(() =>
                {
                    scoreboard.NB();
                    onShown();
                })
                .FB();
            return result;
        }

        /// <summary>
        /// Immediate form of UC: scoreboard.NB runs now and DPF gets the banner and onShown.
        /// </summary>
        public CPF VC(Action onShown)
        {
            JC();
            overlay.FB();
            banner.IB();
            scoreboard.NB();
            DPF result = new DPF(banner, texts.OverlayMessages);
            result.TO(onShown);
            return result;
        }

        public void UB()
        {
            // Level data is applied before BindRigs and the level object are created. The root
            // must exist before the widgets parented to it.
            OQD.HB();
            NGD mainLevelRefs = levelProvider.DB;
            ZHD.BC(mainLevelRefs);
            ZHD.FC(mainLevelRefs, "Colliders");
            ZHD.RC(mainLevelRefs.HD);
            ZHD.SC(mainLevelRefs.GD);
            BindRigs(mainLevelRefs);
            level = new NMB(mainLevelRefs.BD);
            root = new AI("Match");
            string matchPointText = NCB.CB("MatchView.MatchPoint");
            banner = new WED(matchPointText, matchPointText);
            UBB overlayMessageAssetRefs = MD.DB<UBB>();
            overlay = NJE.HB(root, VTC.BB, overlayMessageAssetRefs, presenter.ND);
            // The timer is passed as a lambda, so the status bar reads the presenter's current
            // value each time it calls it.
            statusBar = new AXF(disposables, root, () => GetTimerValue(), new IG(VHG.SB, OG.BB(OG.BB(195f))), new IG(VHG.RB.LB - NG.BB(NG.BB(90f)), OG.BB(OG.BB(195f))), 0f);
            voiceChat = MD.DB<AHB>().TempWidgets.CreateVoiceChat(root, presenter.HD.SB);
            voiceChat.CM = IG.LB(new IG(VHG.RB.LB - NG.BB(NG.BB(210f)), OG.BB(OG.BB(145f))));
            NJ.VB(voiceChat, 0f, true);
            scoreboard = new DGD(root);
            playerPanel = NXF.GB(root, VTC.BB, overlayMessageAssetRefs, presenter.PD);
            // LD runs last, once every widget field is assigned.
            presenter.LD();
        }

        public void WC(Action onComplete)
        {
            banner.OB();
            BJ.AB(2f).BB(onComplete);
        }

        /// <summary>
        /// Restores the HUD and calls playerPanel.IB.
        /// </summary>
        public void XC()
        {
            overlay.GB();
            banner.PB();
            scoreboard.PB();
            playerPanel.IB();
            statusBar.TK();
            voiceChat.SN(0.5f);
        }

        /// <summary>
        /// Like XC but leaves the player panel alone and hands JC to BJ.AB(0.5f).BB.
        /// </summary>
        public void YC()
        {
            overlay.GB();
            banner.PB();
            scoreboard.PB();
            statusBar.TK();
            voiceChat.SN(0.5f);
            BJ.AB(0.5f).BB(JC);
        }

        public void ZC(CIB result)
        {
            scoreboard.SB(result);
        }

        public void AD(CIB result)
        {
            scoreboard.TB(result);
        }

        public void BD()
        {
            TR.MB.VB().WB(0f);
            banner.QB();
        }

        public void CD()
        {
            VB();
            TND.AB(UTC.BC, CompleteTransition, 1.1f);
        }

        public void DD()
        {
            banner.RB();
        }

        public void ED()
        {
            JC();
            overlay.GB();
            scoreboard.IB();
            playerPanel.JB();
        }

        /// <summary>
        /// Updates the scoreboard, the banner (both players' DB values and roundNumber) and ZHD.BD,
        /// then hands onComplete to BJ.AB(2f).BB.
        /// </summary>
        public void FD(int roundNumber, WFD playerPointsInRound, CIB p1Result, CIB p2Result, Action onComplete)
        {
            scoreboard.QB(playerPointsInRound, p1Result, p2Result);
            banner.HB(playerPointsInRound.CB.DB, playerPointsInRound.DB.DB, roundNumber);
            ZHD.BD.HW(playerPointsInRound);
            BJ.AB(2f).BB(onComplete);
        }

        /// <summary>
        /// Both rigs tween with easeInOutQuad and a delay of 3f: the side rig toward ZHD.EB and the
        /// main rig toward ZHD.DB. Only the main rig tween carries onComplete.
        /// </summary>
        private void MoveRigsOut(Action onComplete)
        {
            float? delay = 3f;
            Vector3? position = ZHD.EB;
            NJ.JB(sideRig, null, iTween.EaseType.easeInOutQuad, null, null, position, delay);
            delay = 3f;
            position = ZHD.DB;
            NJ.JB(mainRig, null, iTween.EaseType.easeInOutQuad, null, null, position, delay, null, null, null, null, iTween.LoopType.none, onComplete);
        }

        /// <summary>
        /// onComplete may be null; ShowMatchResults calls this without one.
        /// </summary>
        private void HideHud(Action onComplete = null)
        {
            Dalvitro.Unity.TTT.Runtime.ZC.YC.OC(new KFE());
            OQD.MB();
            overlay.FB();
            banner.KB();
            scoreboard.LB();
            statusBar.QK();
            voiceChat.TN(0.3f);
            playerPanel.JB();
            BJ.AB(0.2f).BB(onComplete);
        }

        /// <summary>
        /// The splash is shown before the chain starts and disposed in the chain's last step, after
        /// the fade and the results view's RO.
        /// </summary>
        private UGB ShowMatchResults(ZEB p1, BFB p2, RFB results, Action onFirst, Action onSecond, Action onThird, MGB splash)
        {
            UGB resultsView = viewFactory.CreateMatchResults(presenter.HD, p1, p2, results, onFirst, onSecond, onThird);
            splash.SO();
            Dalvitro.Unity.TTT.Runtime.KC.CB(0.1f).GB(delegate(Action x)
            {
                HideHud();
                splash.RO(x);
            }).HB(0.5f)
                .GB(delegate(Action x)
                {
                    resultsView.SO(x);
                })
                .HB(0.5f)
                .GB(delegate(Action x)
                {
                    splash.CP(x);
                })
                .HB(0.1f)
                .GB(() =>
                {
                    Fade();
                    resultsView.RO();
                })
                .GB(() =>
                {
                    ((IDisposable)splash).Dispose();
                })
                .FB();
            return resultsView;
        }

        /// <summary>
        /// Defaults are amount 0.9 and offset 0. Each fade is registered in disposables.
        /// </summary>
        private void Fade(float amount = 0.9f, float offset = 0f)
        {
            fade = BPD.BB(0f, 0.4f, amount, offset);
            IJ.BB(fade, disposables);
        }

        /// <summary>
        /// Snaps the rigs to the same ZHD.EB and ZHD.DB targets that MoveRigsOut tweens toward.
        /// </summary>
        private void ResetRigs()
        {
            sideRig.CM = ZHD.EB;
            mainRig.CM = ZHD.DB;
        }

        /// <summary>
        /// The main rig takes position TC and rotation from UC as Euler angles. The side rig takes
        /// only position ID.
        /// </summary>
        private void BindRigs(NGD levelRefs)
        {
            mainRig = FOD.BOD.EB;
            sideRig = FOD.BOD.HB;
            mainRig.CM = levelRefs.TC;
            mainRig.EM = Quaternion.Euler(levelRefs.UC);
            sideRig.CM = levelRefs.ID;
        }

        private void HideGameResults(Action onComplete)
        {
            scoreboard.LB();
            overlay.FB();
            statusBar.QK();
            voiceChat.TN(0.3f);
            gameResults.RO(onComplete);
        }

        private void NotifyResultsShown()
        {
            presenter.KD(new ETB());
        }

        private float GetTimerValue()
        {
            return presenter.HD.OB.DC;
        }

        /// <summary>
        /// Handed to TND.AB by CD with 1.1f.
        /// </summary>
        private void CompleteTransition()
        {
            presenter.QD();
        }
    }
}
