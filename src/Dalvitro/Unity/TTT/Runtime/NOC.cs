/*
 * Builds and animates a bat-selection preview screen out of sprites, labels and panels parented
 * under PreviewContainer. SetupStuff creates the sprite pool, close and credits buttons, top and
 * bottom panels, labels and star sprites, and InitializeStuff then adds the locked overlays inside
 * those panels, so it must run second. The Show, Hide, Animate and Transition methods then drive
 * those objects with iTween ease settings, and AnimateToPreview copies an OOC's text, star sprites
 * and alpha values onto them. Dispose hands every created object to UJ.AB, and PreviewContainer
 * goes last.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;
    using UnityEngine;

    public sealed class NOC : IDisposable
    {
        /// <summary>
        /// Supplied by the caller and passed to the close button in SetupStuff; this class never
        /// invokes it directly.
        /// </summary>
        private readonly Action closeAction;

        /// <summary>
        /// Passed to PCD.MU in SetupStuff when the credits button is built.
        /// </summary>
        private readonly Action creditsAction;

        private YL AttributesSprite;

        private EZB BotPanel;

        private TD CloseButton;

        /// <summary>
        /// Each star array holds exactly four entries, one per column in CreateAttributesArea,
        /// matching the four sprites OOC produces per rating.
        /// </summary>
        private YL[] ControlStars;

        private VD BatNameLabel;

        private QD LockedBotPanel;

        private QD LockedTopPanel;

        /// <summary>
        /// Its VB member is the first argument to every YL.LR sprite created here, so it has to
        /// exist before any sprite is built.
        /// </summary>
        private SM PanelPools;

        private PCD CreditsButton;

        private YL[] SpeedStars;

        private YL[] SwingStars;

        private YL StarBaseSprite;

        private VD TitleLabel;

        private EZB TopPanel;

        public NOC(Action creditsAction, Action closeAction)
        {
            this.creditsAction = creditsAction;
            this.closeAction = closeAction;
            // Created in the constructor rather than in SetupStuff, because the close button and
            // both panels are parented to it there.
            this.PreviewContainer = new WM("BatSelector", null, null);
        }

        public QD PreviewContainer { get; private set; }

        public void AnimateToNormalSelect()
        {
            ES.MB.SD().WB(0f);
        }

        public void AnimateToPreview(OOC preview)
        {
            ZJ.XB(this.TopPanel, true);
            // The target is WNF.OB minus 474 run twice through VG.BB. Because SetupStuff sets both
            // panels' EM to WNF.OB, the 474 and 330 offsets here share one base.
            JI.QB(this.TopPanel, null, iTween.EaseType.easeOutQuad, null, null, 0.4f, WNF.OB - (float)VG.BB(VG.BB(474f)), null, null, iTween.LoopType.none, null, null);

            ZJ.XB(this.BotPanel, true);
            JI.QB(this.BotPanel, null, iTween.EaseType.easeOutQuad, null, null, 0.4f, WNF.OB - (float)VG.BB(VG.BB(330f)), null, null, iTween.LoopType.none, null, null);

            // Both labels start empty or hold placeholder text from CreateLabels, and are only
            // filled from the preview here.
            this.TitleLabel.PR = preview.PreviewAttributesString;

            // The three parts are joined with single spaces in a fixed order: id, credits text,
            // description.
            this.BatNameLabel.PR = preview.BatId + " " + preview.PreviewCreditsText + " " + preview.PreviewDescriptionString;

            float duration = 0.3f;

            // The bound of 4 matches both the star arrays and the arrays from OOC.GetStarSprites,
            // so no index can overrun on either side.
            for (int i = 0; i < 4; i++)
            {
                this.ControlStars[i].IS = preview.ControlStarSprites[i];
                ZJ.EB(this.ControlStars[i], preview.AlphaLevel, null, iTween.EaseType.linear, 0f, true, iTween.LoopType.none, null, duration, null, null);
                this.SpeedStars[i].IS = preview.SpeedStarSprites[i];
                ZJ.EB(this.SpeedStars[i], preview.AlphaLevel, null, iTween.EaseType.linear, 0f, true, iTween.LoopType.none, null, duration, null, null);
                this.SwingStars[i].IS = preview.SwingStarSprites[i];
                ZJ.EB(this.SwingStars[i], preview.AlphaLevel, null, iTween.EaseType.linear, 0f, true, iTween.LoopType.none, null, duration, null, null);
            }

            // The labels take AlphaLevelSelection while the stars and backing sprites take
            // AlphaLevel. For a preview whose MOC.MB is true, that passes 0 to the labels and 0.70
            // to the stars; otherwise both get 1.
            ZJ.EB(this.TitleLabel, preview.AlphaLevelSelection, null, iTween.EaseType.linear, 0f, true, iTween.LoopType.none, null, duration, null, null);

            ZJ.EB(this.BatNameLabel, preview.AlphaLevelSelection, null, iTween.EaseType.linear, 0f, true, iTween.LoopType.none, null, duration, null, null);

            ZJ.EB(this.AttributesSprite, preview.AlphaLevel, null, iTween.EaseType.linear, 0f, true, iTween.LoopType.none, null, duration, null, null);

            ZJ.EB(this.StarBaseSprite, preview.AlphaLevel, null, iTween.EaseType.linear, 0f, true, iTween.LoopType.none, null, duration, null, null);

            ES.MB.SB().WB(0f);
        }

        public void ConfirmSwipe()
        {
            SLD.KB("Flick left / right through the available bats.", null);
        }

        public void ShowCloseButton()
        {
            ZJ.XB(this.CloseButton, true);
            ZJ.EB(this.CloseButton, 1f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.4f, null, null);
        }

        /// <summary>
        /// ZL is set to 600 (through VG.BB twice) in InitializeStuff and reset to 0 here before the
        /// 1f target is passed with a 0.17 second value.
        /// </summary>
        public void ShowLockedPanels()
        {
            ZJ.XB(this.LockedBotPanel, true);
            ZJ.XB(this.LockedTopPanel, true);
            this.LockedBotPanel.ZL = 0f;
            this.LockedTopPanel.ZL = 0f;
            ZJ.VB(this.LockedBotPanel, 0f, false);
            ZJ.VB(this.LockedTopPanel, 0f, false);
            ZJ.EB(this.LockedBotPanel, 1f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.17f, null, null);
            ZJ.EB(this.LockedTopPanel, 1f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.17f, null, null);
        }

        public void ShowCreditsButton()
        {
            ZJ.XB(this.CreditsButton, true);
            this.CreditsButton.XO(0f, 0.25f, null);
        }

        /// <summary>
        /// Requires SetupStuff to have run, because the loop indexes the star arrays, which are
        /// only allocated in CreateAttributesArea.
        /// </summary>
        public void Dispose()
        {
            UJ.AB(this.PanelPools);

            for (int i = 0; i < 4; i++)
            {
                UJ.AB(this.ControlStars[i]);
                UJ.AB(this.SpeedStars[i]);
                UJ.AB(this.SwingStars[i]);
            }

            UJ.AB(this.AttributesSprite);
            UJ.AB(this.BatNameLabel);
            UJ.AB(this.StarBaseSprite);
            UJ.AB(this.TitleLabel);
            UJ.AB(this.LockedBotPanel);
            UJ.AB(this.LockedTopPanel);
            UJ.AB(this.CloseButton);
            UJ.AB(this.TopPanel);
            UJ.AB(this.BotPanel);
            UJ.AB(this.CreditsButton);
            // Released after all the objects parented to it.
            UJ.AB(this.PreviewContainer);
        }

        /// <summary>
        /// Passes the close button a 0f target, the reverse of the 1f target in ShowCloseButton,
        /// with the same 0.4 second value.
        /// </summary>
        public void TransitionToNormal()
        {
            ZJ.XB(this.CloseButton, true);
            ZJ.XB(this.TopPanel, true);
            ZJ.XB(this.BotPanel, true);
            ZJ.XB(this.CreditsButton, true);

            ZJ.EB(this.CloseButton, 0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.4f, null, null);

            JI.OB(this.TopPanel, null, iTween.EaseType.linear, 0.4f, null, iTween.LoopType.none, null);
            JI.OB(this.BotPanel, null, iTween.EaseType.linear, 0.4f, null, iTween.LoopType.none, null);

            this.CreditsButton.ZO(0f, 0.4f);
            ES.MB.FD().WB(0f);
        }

        /// <summary>
        /// Depends on SetupStuff: the locked panels are parented to TopPanel and BotPanel, and
        /// CreateItemLockedToast reads PanelPools.
        /// </summary>
        public void InitializeStuff()
        {
            // Uses the same 13 by 6 grid as TopPanel; the bottom overlay below uses BotPanel's 9
            // by 5.
            this.LockedTopPanel = EZB.AT(new QG(0f, 0f), 13, 6, this.TopPanel, "LockedTopPanel", 10f);

            this.LockedBotPanel = EZB.AT(new QG(0f, 0f), 9, 5, this.BotPanel, "LockedBotPanel", 10f);

            this.CreateItemLockedToast();

            // Starts both overlays at 600 through VG.BB twice; ShowLockedPanels resets this to 0
            // before passing its targets.
            this.LockedBotPanel.ZL = (float)VG.BB(VG.BB(600f));
            this.LockedTopPanel.ZL = (float)VG.BB(VG.BB(600f));
        }

        public void SetupStuff()
        {
            // Must come first, since every sprite created below reads PanelPools.VB.
            this.PanelPools = new TM(XQ.BP.BB, XQ.WQ.FP.WC, null).RB();

            this.CloseButton = JI.JB(YL.LR(this.PanelPools.VB, YQ.CB, null, "CloseButton", MG.CB(new MG(886f, 4f)), null, 2f, this.PreviewContainer, 0f, default(YM), 1f), this.closeAction);

            // Both panels are parented to PreviewContainer at scaled positions (0, 74) and (0,
            // 266); their EM is then set to WNF.OB, the base the Animate and Transition offsets
            // subtract from.
            this.TopPanel = EZB.ZS(MG.CB(new MG(0f, 74f)), 13, 6, this.PreviewContainer, "TopPanel", 2f);
            this.BotPanel = EZB.BT(MG.CB(new MG(0f, 266f)), 9, 5, this.PreviewContainer, "BotPanel", 2f);
            this.CreditsButton = PCD.MU(this.creditsAction, OG.BB(OG.BB(110f)), null, 2f);
            ((SD)this.TopPanel).EM = WNF.OB;
            ((SD)this.BotPanel).EM = WNF.OB;
            JI.OB(this.CreditsButton, null, iTween.EaseType.linear, null, null, iTween.LoopType.none, null);
            // Labels need TopPanel and the attribute area needs BotPanel, so both calls follow
            // panel creation.
            this.CreateLabels();
            this.CreateAttributesArea();

            RK.JB(this.TopPanel, (VL)AM.ZL.AB);
            RK.JB(this.BotPanel, (VL)AM.ZL.AB);
            RK.JB(this.CreditsButton, (VL)AM.ZL.AB);
        }

        public void HideLockedPanels()
        {
            ZJ.XB(this.LockedBotPanel, true);
            ZJ.XB(this.LockedTopPanel, true);
            // Passes a 0f target with 0.2 and 0.3 in the slots where ShowLockedPanels passes null
            // and 0.17.
            ZJ.EB(this.LockedBotPanel, 0f, 0.2f, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.3f, null, null);
            ZJ.EB(this.LockedTopPanel, 0f, 0.2f, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.3f, null, null);
        }

        /// <summary>
        /// Moves the panels to smaller offsets than AnimateToPreview (300 and 120 instead of 474
        /// and 330) with easeInOutQuad, and passes 0 to every label and star. Calling
        /// AnimateToPreview afterwards restores their values.
        /// </summary>
        public void TransitionToPreviewOn()
        {
            ZJ.XB(this.CloseButton, true);
            ZJ.VB(this.CloseButton, 0f, false);

            ZJ.XB(this.TopPanel, true);

            JI.QB(this.TopPanel, null, iTween.EaseType.easeInOutQuad, null, null, 0.4f, WNF.OB - (float)VG.BB(VG.BB(300f)), null, null, iTween.LoopType.none, null, null);

            ZJ.XB(this.BotPanel, true);

            JI.QB(this.BotPanel, null, iTween.EaseType.easeInOutQuad, null, null, 0.4f, WNF.OB - (float)VG.BB(VG.BB(120f)), null, null, iTween.LoopType.none, null, null);

            this.CreditsButton.ZO(0f, 0.25f);
            float duration = 0.3f;
            ZJ.EB(this.TitleLabel, 0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, duration, null, null);
            ZJ.EB(this.BatNameLabel, 0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, duration, null, null);
            ZJ.EB(this.AttributesSprite, 0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, duration, null, null);
            ZJ.EB(this.StarBaseSprite, 0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, duration, null, null);

            for (int i = 0; i < 4; i++)
            {
                ZJ.EB(this.ControlStars[i], 0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, duration, null, null);
                ZJ.EB(this.SpeedStars[i], 0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, duration, null, null);
                ZJ.EB(this.SwingStars[i], 0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, duration, null, null);
            }
        }

        private void CreateAttributesArea()
        {
            // Both backing sprites sit on BotPanel at scaled positions, at a lower third argument
            // (3) than the stars (4).
            this.AttributesSprite = YL.LR(this.PanelPools.VB, YQ.BB, null, "Attributes", UG.CB(new UG(20f, 36f)), null, 3f, this.BotPanel, 1f, default(YM), 1f);

            this.StarBaseSprite = YL.LR(this.PanelPools.VB, YQ.GB, null, "StarBase", UG.CB(new UG(146f, 32f)), null, 3f, this.BotPanel, 1f, default(YM), 1f);

            // Star column x positions, spaced 37, 36 and 36 apart; the rows differ only in y:
            // control at 103, swing at 70, speed at 38.
            var xArray = new[] { 157, 194, 230, 266 };

            this.ControlStars = new YL[4];
            this.SpeedStars = new YL[4];
            this.SwingStars = new YL[4];
            for (int i = 0; i < 4; i++)
            {
                // Control and speed stars start with YQ.DB and swing stars with YQ.EB;
                // AnimateToPreview replaces all of these with the preview's sprites.
                this.ControlStars[i] = YL.LR(this.PanelPools.VB, YQ.DB, null, "ControlStar" + i, UG.CB(new UG(xArray[i], 103f)), null, 4f, this.BotPanel, 1f, default(YM), 1f);
            }

            for (int i = 0; i < 4; i++)
            {
                this.SpeedStars[i] = YL.LR(this.PanelPools.VB, YQ.DB, null, "SpeedStar" + i, UG.CB(new UG(xArray[i], 38f)), null, 4f, this.BotPanel, 1f, default(YM), 1f);
            }

            for (int i = 0; i < 4; i++)
            {
                this.SwingStars[i] = YL.LR(this.PanelPools.VB, YQ.EB, null, "SpinStar" + i, UG.CB(new UG(xArray[i], 70f)), null, 4f, this.BotPanel, 1f, default(YM), 1f);
            }
        }

        private void CreateItemLockedToast()
        {
            // The icon and the text are not kept in fields; Dispose reaches them only through
            // their parent overlay panels.
            YL.LR(this.PanelPools.VB, YQ.FB, null, "ItemLockedIcon", UG.CB(new UG(94f, 18f)), null, 2f, this.LockedBotPanel, 1f, default(YM), 1f);

            RND.LR("ItemLocked", "item locked", XQ.AO.WN.ED, UG.CB(new UG(87f, 61f)), this.LockedTopPanel, 2f, 1f, default(YM));
        }

        private void CreateLabels()
        {
            // Title starts empty with an RGBA of 200,200,200,255. The bat name line starts with
            // placeholder text until AnimateToPreview overwrites both labels.
            this.TitleLabel = VD.LR("Title", string.Empty, XQ.AO.TB(0.5f, null), XJ.FB(200f, 200f, 200f, 255f), this.TopPanel, UG.CB(new UG(28f, 18f)), 3f, null, TextAnchor.UpperLeft, TextAlignment.Left, 10f, 1f, null, default(global::CCText.BoundingMode));
            this.BatNameLabel = VD.LR("Line1", "This is line 1", XQ.AO.NC, null, this.TopPanel, UG.CB(new UG(26f, 68f)), 3f, null, TextAnchor.UpperLeft, TextAlignment.Left, 12.3f, 0.93f, null, default(global::CCText.BoundingMode));
        }
    }
}
