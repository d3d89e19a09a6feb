/*
 * Two menu screens built on the same ZAF base. KBF moves two options, "Versus" and "Minis",
 * between the start x and angle values set in CreateOption and target values computed around
 * _center. MBF shows a panel with four game circles, a caption, a description, a banner and play
 * controls, and JM swaps their contents when a game type is chosen. Each screen assigns its fields
 * only in FK, so DK (entry), BJ (exit) and EK (cleanup) need FK to have run first or they meet
 * null fields.
 */
using System;

using global::Dalvitro.Unity.TTT.Runtime;

using UnityEngine;

namespace A
{
    public sealed class KBF : ZAF<OBF, SME>, AZ, XY, DW
    {
        /// <summary>
        /// Combined with a data string through JK.BB to build the text for both the header and
        /// SLD.KB.
        /// </summary>
        readonly string _languageKey;
        readonly NCF _data;
        /// <summary>
        /// Built in FK from half of WNF.OB and half of WNF.NB; DK offsets the option targets from
        /// its BB.
        /// </summary>
        QG _center;
        QD _root;
        SM _spriteMaterial;
        MenuOption _minisOption;
        MenuOption _versusOption;
        VCB _header;
        public KBF(string languageKey, NCF data) : base(new OBF())
        {
            _languageKey = languageKey;
            _data = data;
        }
        /// <summary>
        /// Sends the image and title back to the x and angle that CreateOption gave them. Only the
        /// title call receives callback, so the caller is notified by that tween alone.
        /// </summary>
        static void AnimateOut(MenuOption option, int angle, int x, Action callback = null)
        {
            ZJ.SB(option.Image, null, iTween.EaseType.easeOutQuad, null, iTween.LoopType.none, 0.5f, null, null, null, angle, null);
            JI.QB(option.Image, null, iTween.EaseType.easeOutQuad, null, null, 0.5f, x, null, null, iTween.LoopType.none, null, null);
            JI.QB(option.Title, null, iTween.EaseType.easeOutQuad, null, null, 0.5f, x, null, null, iTween.LoopType.none, callback, null);
        }
        /// <summary>
        /// Passes 0 as the angle, undoing the tilt from CreateOption, and gives the image and title
        /// separate x targets; only the title call passes 0.2 in its second argument.
        /// </summary>
        static void AnimateIn(MenuOption option, float imageX, float titleX)
        {
            ZJ.SB(option.Image, null, iTween.EaseType.easeOutQuad, null, iTween.LoopType.none, 0.5f, null, null, null, 0f, null);
            JI.QB(option.Image, null, iTween.EaseType.easeOutQuad, null, null, 0.5f, imageX, null, null, iTween.LoopType.none, null, null);
            JI.QB(option.Title, 0.2f, iTween.EaseType.easeOutQuad, null, null, 0.5f, titleX, null, null, iTween.LoopType.none, null, null);
        }
        public override void BJ(Action callback)
        {
            // The values match CreateOption's start values: Versus -WNF.OB and -15, Minis WNF.OB *
            // 2 and 15. Only the Minis call gets the callback, so the Versus tweens never trigger
            // it.
            AnimateOut(_versusOption, -15, -WNF.OB, null);
            AnimateOut(_minisOption, 15, WNF.OB * 2, callback);
            SLD.GB();
            _header.RJ();
            ES.MB.FD().WB(0f);
        }
        protected override void DK(Action callback)
        {
            // Versus goes left of _center.BB and Minis right, by VG.BB(VG.BB(190)) for both
            // images, but titles use 180 and 165, so each title lands at its own offset from its
            // image.
            AnimateIn(_versusOption, _center.BB - (float)VG.BB(VG.BB(190f)), _center.BB - (float)VG.BB(VG.BB(180f)));
            AnimateIn(_minisOption, _center.BB + (float)VG.BB(VG.BB(190f)), _center.BB + (float)VG.BB(VG.BB(165f)));
            // The entry callback hangs on NJ.AB(0.7f) rather than on any tween.
            NJ.AB(0.7f).BB(callback);
            ES.MB.GD().WB(0f);
            SLD.KB(JK.BB(_data.AB.LB, _languageKey), TI + 1f);
            _header.SJ();
        }
        protected override void EK()
        {
            UJ.AB(_root);
            _spriteMaterial.SB();
        }
        protected override void FK()
        {
            {
                _spriteMaterial = new TM(APE<OBF>.OC.BB, APE<OBF>.PC.HB.GB, null).RB();
                _root = new KI("MatchTypeSelection", null, null, null, null, TI);
                _center = new QG(WNF.OB / 2f, WNF.NB / 2f);
                _header = new VCB(RB, JK.BB(_data.AB.LB, _languageKey), 0.5f);
            }
            // Must follow the block above, because CreateOption reads _spriteMaterial.VB and
            // parents its objects to _root.
            _versusOption = CreateOption(RNE.BB, _data.DB.LB, -WNF.OB, -15f, "Versus");
            _minisOption = CreateOption(RNE.AB, _data.CB.LB, WNF.OB * 2, 15f, "Minis");
        }
        MenuOption CreateOption(YH spriteType, string titleText, int shiftX, float angle, string objName)
        {
            // Image and title share shiftX as x and differ only in the y passed through OG.BB.
            YL imageObj = FDF.JB(_root, spriteType, _spriteMaterial.VB, new QG(shiftX, (float)OG.BB(OG.BB(312f))), YM.VM, objName, 0f, null, 1f);
            RND titleTextObj = FDF.IB(_root, titleText, 1f, new QG(shiftX, (float)OG.BB(OG.BB(467f))), XQ.AO.WN.TC, YM.VM, JK.BB("{0}Text", objName));
            // Sets the starting tilt that AnimateIn later returns to 0.
            KK.KB(imageObj, angle);
            return new MenuOption(imageObj, titleTextObj);
        }
        /// <summary>
        /// Pairs an option's image and title so the animation helpers can handle both together.
        /// </summary>
        sealed class MenuOption
        {
            public YL Image { get; set; }
            public RND Title { get; set; }
            public MenuOption(YL imageObj, RND titleText)
            {
                Image = imageObj;
                Title = titleText;
            }
        }
    }
    public sealed class MBF : ZAF<OBF, TME>, EZ, XY, DW
    {
        /// <summary>
        /// Created in the constructor rather than FK and disposed in EK; played for the three
        /// mini-game choices, while Versus plays ES.MB.CB() instead.
        /// </summary>
        readonly XR _selectSound;
        readonly string _languageKey;
        readonly LCF _data;
        VD _descriptionText;
        SM _circleMaterial;
        /// <summary>
        /// Last game type JM acted on; holds IBB's default value until the first choice.
        /// </summary>
        IBB _selectedGameType;
        /// <summary>
        /// Only the first circle's outline is kept; its sprite is SNE.DB when Versus is chosen and
        /// SNE.CB when a mini-game is.
        /// </summary>
        YL _firstCircleOutline;
        QD _root;
        EZB _panel;
        SM _bannerMaterial;
        VD _captionText;
        CDF _playButton;
        PCD _versusPanel;
        SM _pictureMaterial;
        VCB _header;
        public MBF(string languageKey, LCF data) : base(new OBF())
        {
            _languageKey = languageKey;
            _data = data;
            _selectSound = ES.MB.CD();
        }
        public override void BJ(Action callback)
        {
            ES.MB.FD().WB(0f);
            // The exit callback rides on this root call, which receives WNF.NB; the versus panel
            // and play button calls run alongside it.
            ZJ.JB(_root, null, iTween.EaseType.easeInQuad, null, null, null, 0.4f, null, WNF.NB, null, null, iTween.LoopType.none, callback, null);

            _versusPanel.ZO(0.0f, 0.4f);
            _playButton.MB(null);
            SLD.GB();
            _header.RJ();
        }
        protected override void DK(Action callback)
        {
            // The panel starts at y = -WNF.NB (set in FK) and moves to WNF.NB / 2 -
            // VG.BB(VG.BB(240)); LT becomes true only when this tween completes, right before the
            // callback.
            JI.QB(_panel, null, iTween.EaseType.easeOutQuad, null, null, 0.4f, null, WNF.NB / 2f - (float)VG.BB(VG.BB(240f)), null, iTween.LoopType.none, () =>
            {
                LT = true;
                callback();
            }, null);

            _versusPanel.XO(0.4f, 0.4f, null);
            _playButton.LB(null);
            SLD.KB(JK.BB(_data.GB.LB, _languageKey), null);
            _header.SJ();
            ES.MB.GD().WB(0f);
        }
        protected override void EK()
        {
            UJ.AB(_root);
            _circleMaterial.SB();
            _bannerMaterial.SB();
            // _selectSound is the one member here released through Dispose; _playButton gets its
            // own UJ.AB call next to _root's.
            _selectSound.Dispose();
            UJ.AB(_playButton);
            PM.AB<SM>(_pictureMaterial);
        }
        void CreatePlayControls()
        {
            // Button and versus panel get the same x and y; the panel's TI + 4 is one above the
            // button's TI + 3. Reads _pictureMaterial, so FK must create that material first.
            _playButton = EDF.PB("play", 180f, (float)WG.BB(WG.BB(50f)), _root, TI + 3f);
            _versusPanel = PCD.IU("Versus Panel", 180f, (float)WG.BB(WG.BB(50f)), _root, TI + 4f);
            FDF.IB(_versusPanel, "vs", 2f, UG.CB(new UG(58f, 50f)), XQ.AO.WN.KD, null, "Title");
            FDF.JB(_versusPanel, SNE.HB, _pictureMaterial.VB, UG.CB(new UG(110f, 20f)), null, "Picture", 2f, null, 1f);
        }
        protected override void FK()
        {
            _circleMaterial = new TM(APE<OBF>.OC.BB, APE<OBF>.PC.HB.HB, null).RB();
            _bannerMaterial = new TM(APE<OBF>.OC.BB, APE<OBF>.PC.JB.AB, null).RB();
            _pictureMaterial = new TM(XQ.BP.BB, APE<OBF>.PC.HB.HB, null).RB();
            _root = new KI("MiniGameSelectGuest", null, null, null, null, TI + 1.0f);
            _panel = FDF.RB(_root, (float)VG.BB(VG.BB(380f)), false, 24, 15, 0f, new QG((float)NG.BB(NG.BB(50f)), -WNF.NB), "Vertical Red Black Panel");
            FDF.IB(_panel, _data.AB.LB, 2f, UG.CB(new UG(140f, -4f)), null, null, "FancyTitle");
            _captionText = FDF.AB(_panel, _data.DB.LB, UG.CB(new UG(380f, 30f)), XQ.AO.TB(0.2f, new Color(0.2f, 0.2f, 0.2f)), 2, TextAnchor.UpperLeft, TextAlignment.Left, 9f, null, 1f, null, null, default(CCText.BoundingMode), "Text");
            _descriptionText = FDF.OB(_panel, _data.EB.LB, UG.CB(new UG(380f, 90f)), XQ.AO.MC, 2, TextAnchor.UpperLeft, TextAlignment.Left, 15f, null, 1f, null, null, default(CCText.BoundingMode), "Text");
            FDF.JB(_panel, _bannerMaterial.VB, UG.CB(new UG(356f, 182f)), null, null, 2f, "Picture", default(YM));
            _header = new VCB(RB, JK.BB(_data.GB.LB, _languageKey), 0.5f);
            // Only the ZBB circle gets the SNE.DB outline and is kept; the others use SNE.BB. The
            // coordinates 20/190 by 70/240 are 170 apart in each direction.
            _firstCircleOutline = CreateHighlightedCircle(20f, 70f, SNE.EB, IBB.ZBB);
            CreateCircle(190f, 70f, SNE.IB, IBB.CBB);
            CreateCircle(20f, 240f, SNE.GB, IBB.DBB);
            CreateCircle(190f, 240f, SNE.FB, IBB.BBB);
            CreatePlayControls();
        }
        protected override void JM(TME self)
        {
            base.JM(self);
            // Choosing the current type again returns here, so no sound replays and no text
            // changes.
            if (self.NC == _selectedGameType)
            {
                return;
            }
            // The assignment happens before branching, so the check above sees it next time; a
            // value outside the four cases updates the field and changes nothing else.
            switch (_selectedGameType = self.NC)
            {
                case IBB.ZBB:
                    ES.MB.CB().WB(0f);
                    SelectVersus();
                    break;
                case IBB.DBB:
                    _selectSound.WB(0f);
                    SelectSecondMiniGame();
                    break;
                case IBB.BBB:
                    _selectSound.WB(0f);
                    SelectThirdMiniGame();
                    break;
                case IBB.CBB:
                    _selectSound.WB(0f);
                    SelectFirstMiniGame();
                    break;
            }
        }
        YL CreateGameCircle(float x, float y, YH graphicSys, IBB gameTypeIdx, YH outlineSys)
        {
            // A parent named from gameTypeIdx is placed under _panel, with a sticker and an
            // outline beneath it; only the outline is returned so its sprite can be swapped later.
            KI cirObj = new KI(JK.BB("{0} GameCircle", gameTypeIdx), null, UG.CB(new UG(x, y)), _panel, null, 5f);
            YL.LR(_circleMaterial.VB, graphicSys, null, "Sticker", UG.CB(new UG(14f, 12f)), null, 1f, cirObj, 1f, default(YM), 1f);
            return YL.LR(_circleMaterial.VB, outlineSys, null, "Outline", null, null, 3f, cirObj, 1f, default(YM), 1f);
        }
        YL CreateHighlightedCircle(float x, float y, YH graphicSys, IBB gameTypeIdx)
        {
            return CreateGameCircle(x, y, graphicSys, gameTypeIdx, SNE.DB);
        }
        void CreateCircle(float x, float y, YH graphicSys, IBB gameTypeIdx)
        {
            CreateGameCircle(x, y, graphicSys, gameTypeIdx, SNE.BB);
        }
        /// <summary>
        /// Shared by the three mini-game choices after each sets its banner: switches the first
        /// outline to SNE.CB and loads the BB and CB texts.
        /// </summary>
        void ShowMiniGameInfo()
        {
            _firstCircleOutline.IS = SNE.CB;
            _playButton.NB();
            _captionText.PR = _data.BB.LB;
            _descriptionText.PR = _data.CB.LB;
        }
        /// <summary>
        /// Restores the state FK builds: SNE.DB outline, JB.AB banner, DB caption and EB
        /// description.
        /// </summary>
        void SelectVersus()
        {
            _firstCircleOutline.IS = SNE.DB;
            _playButton.OB();
            _bannerMaterial.DC(APE<OBF>.PC.JB.AB);
            _captionText.PR = _data.DB.LB;
            _descriptionText.PR = _data.EB.LB;
        }
        void SelectThirdMiniGame()
        {
            _bannerMaterial.DC(APE<OBF>.PC.JB.BB);
            ShowMiniGameInfo();
        }
        void SelectSecondMiniGame()
        {
            _bannerMaterial.DC(APE<OBF>.PC.JB.CB);
            ShowMiniGameInfo();
        }
        void SelectFirstMiniGame()
        {
            _bannerMaterial.DC(APE<OBF>.PC.JB.DB);
            ShowMiniGameInfo();
        }
    }
}
