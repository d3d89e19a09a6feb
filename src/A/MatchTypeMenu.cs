/*
 * Lets the player choose between a minis match and a versus match. FBF holds the two choice
 * callbacks, and IBF draws two angled picture buttons with labels. Clicking Versus calls FBF.OG
 * and clicking Minis calls FBF.BH; each calls YC.ZI, then chains YC.BJ and the matching Start
 * method through MC, and that Start method calls HD before its stored callback. IBF.BJ sends each
 * button back to the x and angle it was created with, while DK sends both buttons to offsets
 * either side of center.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace A
{    
    public sealed class FBF
      : ZYB<GBF>
    {
        /// <summary>
        /// StartMinis runs this callback after HD.
        /// </summary>
        private readonly Action minisSelected;
        private readonly Action versusSelected;

        public FBF
            (
                Action minisSelected,
                Action versusSelected
            )
            : base(true)
        {
            this.minisSelected = minisSelected;
            this.versusSelected = versusSelected;
        }

        /// <summary>
        /// Every read returns a new SME, and IBF.GJ forwards here, so each read of GJ also gets a
        /// fresh instance.
        /// </summary>
        public WY GG { get => new SME(); }

        /// <summary>
        /// ZI runs first, then YC.BJ and StartMinis are chained through MC in that order; OG has
        /// the same shape for versus.
        /// </summary>
        public void BH()
        {
            this.YC.ZI();
            MC.EB(this.YC.BJ).GB(this.StartMinis).FB();
        }

        public void OG()
        {
            this.YC.ZI();
            MC.EB(this.YC.BJ).GB(this.StartVersus).FB();
        }

        /// <summary>
        /// HD runs before the callback, so whatever the callback starts comes after this
        /// controller's HD.
        /// </summary>
        private void StartMinis()
        {
            this.HD();
            this.minisSelected();
        }

        private void StartVersus()
        {
            this.HD();
            this.versusSelected();
        }
    }

    /// <summary>
    /// Builds the match type screen under a root named "MatchTypeSelection": two MenuButtons drawn
    /// from one atlas, each with a clickable image and a clickable label.
    /// </summary>
    public sealed class IBF : APE<FBF>, BZ, QY, GBF
    {
        private readonly UW player;
        private readonly NCF texts;
        /// <summary>
        /// Built from WNF.OB / 2 and WNF.NB / 2 in FK; DK uses center.BB as the base for the
        /// slide-in targets.
        /// </summary>
        private QG center;
        private QD root;
        private SM atlas;
        private MenuButton minisButton;
        private MenuButton versusButton;
        public IBF
            (
                UW player,
                FBF controller,
                NCF texts
            )
            : base
                  (
                      controller
                  )
        {
            this.player = player;
            this.texts = texts;
            // Links the controller back to this view, so FBF's BH and OG reach ZI and BJ through
            // YC.
            controller.YC = this;
            this.IP();
        }

        public WY GJ => this.QC.GG;

        /// <summary>
        /// Versus goes to x = -WNF.OB with -15, and minis goes to x = 2 * WNF.OB with 15. These are
        /// the same pairs CreateButton received in FK, so both buttons end where they started.
        /// onComplete is handed to NJ.AB(0.6f).BB rather than called directly.
        /// </summary>
        public void BJ
        (
            Action onComplete
        )
        {
            SlideOut
                (
                    versusButton,
                    -15, 
                    -WNF.OB
                );
            SlideOut
                (
                    minisButton,
                    15,
                    WNF.OB * 2
                );
            SLD.JB();
            NJ
                .AB(0.6f)
                .BB
                (
                    onComplete
                );
            ES.MB.FD().WB( 0f );
        }

        public void HJ()
        {
        }

        /// <summary>
        /// Versus lands left of center.BB (image 190, label 180) and minis lands right of it (image
        /// 190, label 165). Each offset goes through VG.BB twice.
        /// </summary>
        protected override void DK
            (
                Action onComplete
            )
        {
            SlideIn
                (
                    versusButton,
                    this.center.BB - (float)VG.BB(VG.BB((float) 190)),
                    this.center.BB - (float) VG.BB(VG.BB((float) 180))
                );
            SlideIn
                (
                    minisButton,
                    this.center.BB + (float) VG.BB(VG.BB((float) 190)),
                    this.center.BB + (float) VG.BB(VG.BB((float) 165))
                );
            
            // The 0.7 equals SlideIn's 0.2 label delay plus the 0.5 value both of its tween calls
            // use.
            NJ
                .AB(0.7f)
                .BB
                (
                    onComplete
                );
            
            ES.MB.GD().WB( 0f );
            
            SLD.KB
            (
                JK.BB
                (
                    this.texts.BB.LB, 
                    this.player.OB
                ),
                null
            );
        }

        /// <summary>
        /// The image and the label both go to the same x with no delay; only the image gets the
        /// angle, through ZJ.SB.
        /// </summary>
        private static void SlideOut
            (
                MenuButton button,
                int    angle, 
                int x
            )
        {
            ZJ.SB
                (
                    button.Image,
                    new float?(),
                    iTween.EaseType.easeOutQuad,
                    new bool?(),
                    iTween.LoopType.none,
                    new float?(0.5f),
                    null,
                    new float?(),
                    new float?(),
                    new float?((float) angle),
                    null
                );
            
            JI.QB
                (
                    button.Image,
                    new float?(),
                    iTween.EaseType.easeOutQuad,
                    new bool?(),
                    new Vector2?(),
                    new float?(0.5f),
                    new float?((float) x),
                    new float?(),
                    null,
                    iTween.LoopType.none,
                    null,
                    null
                );
            
            JI.QB
                (
                    button.Label,
                    new float?(),
                    iTween.EaseType.easeOutQuad,
                    new bool?(),
                    new Vector2?(),
                    new float?(0.5f),
                    new float?((float) x),
                    new float?(),
                    null,
                    iTween.LoopType.none,
                    null,
                    null
                );
        }
        
        /// <summary>
        /// Mirrors SlideOut with three differences. The image and the label get separate x targets,
        /// the angle argument is 0, and the label call carries a 0.2 delay, so the label trails the
        /// image.
        /// </summary>
        private static void SlideIn
            (
                MenuButton button,
                float imageX, 
                float labelX
            )
        {
            ZJ.SB
                (
                    button.Image,
                    new float?(),
                    iTween.EaseType.easeOutQuad,
                    new bool?(),
                    iTween.LoopType.none,
                    new float?(0.5f),
                    null,
                    new float?(),
                    new float?(),
                    new float?(0f),
                    null
                );
            
            JI.QB
                (
                    button.Image,
                    new float?(),
                    iTween.EaseType.easeOutQuad,
                    new bool?(),
                    new Vector2?(),
                    new float?(0.5f),
                    new float?(imageX),
                    new float?(),
                    null,
                    iTween.LoopType.none,
                    null,
                    null
                );
            
            JI.QB
                (
                    button.Label,
                    new float?(0.2f),
                    iTween.EaseType.easeOutQuad,
                    new bool?(),
                    new Vector2?(),
                    new float?(0.5f),
                    new float?(labelX),
                    new float?(),
                    null,
                    iTween.LoopType.none,
                    null,
                    null
                );
        }

        protected override void EK()
        {
            UJ.AB
            (
                root
            );
            PM.AB<SM>
            (
                atlas
            );
        }

        /// <summary>
        /// The atlas is created first because CreateButton reads atlas.VB. The root comes before
        /// the buttons because both parts of each button are built with it.
        /// </summary>
        protected override void FK()
        {
            this.atlas
                = (SM) new TM
                              (
                                  OC.BB,
                                  PC.HB.GB,
                                  null
                              ).RB();

            this.root = new KI
                      (
                          "MatchTypeSelection",
                          null,
                          null,
                          null,
                          null,
                          TI
                      );
            
            this.center
                = new QG
                (
                    WNF.OB / 2f,
                    WNF.NB / 2f
                );
            
            // Versus starts at x = -WNF.OB with angle -15 and minis at 2 * WNF.OB with angle 15.
            // SlideOut in BJ reuses these same pairs.
            this.versusButton = this.CreateButton
            (
                RNE.BB,
                this.texts.DB.LB, 
                -WNF.OB, 
                -15,
                "Versus",
                QC.OG
            );
            
            this.minisButton = this.CreateButton
            (
                RNE.AB,
                this.texts.CB.LB,
                (WNF.OB * 2),
                15,
                "Minis",
                QC.BH
            );
        }

        /// <summary>
        /// The image and label share x and YM.BottomRes, but their y values come from 312 and 467,
        /// each passed through OG.BB twice. Both parts get onClick, so clicking either one triggers
        /// the choice. The label is named from name plus "Text", for example "VersusText".
        /// </summary>
        private MenuButton CreateButton
        (
            YH picture,
            string text, 
            int x, 
            float angle, 
            string name,
            Action onClick
        )
        {
            var image = FDF.JB
            (
                root,
                picture, 
                atlas.VB,
                new QG
                (
                    x, 
                    (float) OG.BB(OG.BB((float) 312))
                ),
                YM.BottomRes,     
                name, 
                0f,
                null,
                1f
            );
            
            var label = FDF.IB
            (
                root,
                text,
                1f,
                new QG
                (
                    x, 
                    (float) OG.BB(OG.BB((float) 467))
                ),
                Dalvitro.Unity.TTT.Runtime.XQ.AO.WN.SC,
                YM.BottomRes,
                $"{name}Text"
            );
                    
            JI.JB( image, onClick );
            JI.JB( label, onClick );
            
            // Only the image receives the angle; the label is given none.
            KK.KB(image, angle);

            return new MenuButton(image, label);
        }

        /// <summary>
        /// Pairs a button's image and label so that SlideIn and SlideOut can move both parts
        /// together.
        /// </summary>
        private sealed class MenuButton
        {
            public MenuButton
                (
                    YL   image, 
                    RND label
                )
            {
                this.Image = image;
                this.Label = label;
            }

            public YL Image { get; set; }

            public RND Label { get; set; }
        }
    }
}
