/*
 * Builds a lessons screen under a root named "Lessons": a panel holding a title, a picture, a
 * close button and four LessonCard instances, each made from one of the lessons entries, plus an
 * info panel made on demand. FK creates the atlas, root, panel and cards, and EK releases the
 * root, the atlas and each card. DK passes the panel to JI.QB with easeOutQuad, and that call's
 * completion action highlights the card matching lessons.GB before calling onComplete. XI rebuilds
 * every card's title. Clicking a card's icon forwards that lesson's IB to menu.QC.AH.
 */
using System;
using System.Collections.Generic;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace A
{
    public sealed class EBF : APE<ABF>, HW, BBF, LW
    {
        /// <summary>
        /// FK takes the panel title from texts.AB.LB, and CreateInfoPanel reads texts.FB.LB.
        /// </summary>
        private readonly MCF texts;
        /// <summary>
        /// Supplies the four lessons behind the cards and, through GB, the one that
        /// HighlightSelectedLesson marks.
        /// </summary>
        private readonly KPE lessons;
        private LessonCard fourthLessonCard;
        /// <summary>
        /// Stays null until YI first runs, which is why BJ checks it before calling ZO.
        /// </summary>
        private PCD infoPanel;
        private QD root;
        private SM atlas;
        private EZB panel;
        private LessonCard firstLessonCard;
        private LessonCard thirdLessonCard;
        private LessonCard secondLessonCard;
        public EBF
            (
                KPE lessons,
                ABF controller,
                MCF texts
            )
            : base
                  (
                      controller
                  )
        {
            // FK reads both texts and lessons, so they are stored before anything else runs here.
            this.lessons = lessons;
            this.texts = texts;
            // Links the controller back to this menu, in the same way IBF sets FBF.YC.
            controller.YC = this;
            this.JP(controller.EG);
        }

        /// <summary>
        /// The delay goes into the second argument of JI.QB, so callers can stagger this animation;
        /// the default of 0 passes no extra delay.
        /// </summary>
        public void BJ
        ( 
            float delay = 0f
        )
        {
            this.HP();
            ES.MB.FD().WB( 0f );
            JI.QB
            (
                panel, 
                new float?(delay),
                iTween.EaseType.easeInQuad,
                new bool?(),
                new Vector2?(),
                new float?(0.4f),
                new float?(),
                new float?((float) (WNF.NB + 200)),
                null,
                iTween.LoopType.none,
                null,
                null
            );
            // The info panel exists only after YI has built it, so without this check BJ would
            // call ZO on null.
            if (infoPanel == null)
                return;
            infoPanel.ZO
            (
                0f,
                0.4f
            );
        }

        /// <summary>
        /// Each call builds a new info panel and overwrites the infoPanel reference. It then calls
        /// XO with 0 and 0.4, the same pair that BJ later passes to ZO.
        /// </summary>
        public void YI()
        {
            this.CreateInfoPanel();
            this.infoPanel.XO
            (
                0f, 
                0.4f,
                null
            );
        }

        /// <summary>
        /// Refresh drops each card's highlight and rebuilds its title. A card highlighted earlier
        /// therefore stays unmarked until HighlightSelectedLesson runs again.
        /// </summary>
        public void XI()
        {
            this.firstLessonCard.Refresh();
            this.secondLessonCard.Refresh();
            this.thirdLessonCard.Refresh();
            this.fourthLessonCard.Refresh();
        }

        /// <summary>
        /// ES.MB.GD().WB(0f) runs as soon as JI.QB returns, not in the completion action.
        /// </summary>
        protected override void DK
        ( 
            Action onComplete
        )
        {
            JI.QB
            (
                panel,
                new float?(),
                iTween.EaseType.easeOutQuad,
                new bool?(),
                new Vector2?(),
                new float?(0.4f),
                new float?(),
                new float?(OG.BB(OG.BB((float) 120))),
                null,
                iTween.LoopType.none,
                new Action
                (
                    () =>
                    {
                        // The highlight is applied after the panel animation ends and before
                        // onComplete, so the caller resumes with the card already marked.
                        this.HighlightSelectedLesson();
                        onComplete();
                    }
                ),
                null
            );
            ES.MB.GD().WB( 0f );
        }

        /// <summary>
        /// Releases what FK built: the root and each card through UJ.AB, and the atlas through
        /// PM.AB. The panel and the info panel get no call of their own; both were built with root
        /// as their first argument.
        /// </summary>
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
            UJ.AB
            (
                firstLessonCard
            );
            UJ.AB
            (
                secondLessonCard
            );
            UJ.AB
            (
                thirdLessonCard
            );
            UJ.AB
            (
                fourthLessonCard
            );
        }

        /// <summary>
        /// The order matters. The atlas must exist before the picture and the cards, which read
        /// atlas.VB, and the panel must exist before the cards, whose roots are built with
        /// menu.panel.
        /// </summary>
        protected override void FK()
        {
            this.atlas
                          = (
                                SM
                            ) new TM
                                (
                                    OC.BB,
                                    Dalvitro.Unity.TTT.Runtime.XQ.WQ.FP.GD,
                                    null
                                ).RB();

            this.root = new KI
                      (
                          "Lessons",
                          null,
                          null,
                          null,
                          null,
                          TI
                      );
            
            this.panel = FDF.BB
                                   (
                                       this.root,
                                       22,
                                       13,
                                       new QG
                                           (
                                               (float) NG.BB(NG.BB((float) 86)),
                                               (float) -WNF.NB
                                           ),
                                       0f,
                                       "Black Panel"
                                   );

            FDF.IB
            (
                panel,
                texts.AB.LB,
                2f,
                null,
                null,
                null,
                "FancyTitle"
            );
            
            FDF.JB
            (
                panel, 
                FR.IB,
                atlas.VB, 
                null,
                null, 
                "Picture",
                2f,
                null,
                1f
            );
            
            FDF.GB
            (
                panel, 
                panel.MR, 
                QC.BF,
                null,
                null,
                2f,
                null,
                "CloseButton"
            );
                    
            // The first to fourth cards take lessons.HB, JB, IB and FB. HighlightSelectedLesson
            // maps XW.First to Fourth onto these fields by name, so reordering them here changes
            // which lesson each XW value marks.
            this.firstLessonCard
                = new LessonCard
            (
                this,
                lessons.HB
            );
                
            this.secondLessonCard
                = new LessonCard
                (
                    this,
                    lessons.JB
                );
                    
            this.thirdLessonCard
                = new LessonCard
                (
                    this,
                    lessons.IB
                );
                    
            this.fourthLessonCard
                = new LessonCard
                (
                    this,
                    lessons.FB
                );
        }

        private void CreateInfoPanel()
        {
            this.infoPanel = FDF.DB
            (
                root,
                texts.FB.LB,
                QC.EG,
                300f,
                OG.BB(10f),
                4f,
                UG.CB(new UG(155f, 49f)),
                null,
                "Right Clear Panel"
            );
        }

        /// <summary>
        /// A lessons.GB value outside the four XW cases matches no case, and no card is
        /// highlighted.
        /// </summary>
        private void HighlightSelectedLesson()
        {
            switch (lessons.GB)
            {
                case XW.First:
                    firstLessonCard.Highlight();
                    break;
                case XW.Third:
                    thirdLessonCard.Highlight();
                    break;
                case XW.Second:
                    secondLessonCard.Highlight();
                    break;
                case XW.Fourth:
                    fourthLessonCard.Highlight();
                    break;
            }
        }

        /// <summary>
        /// Holds one lesson's visuals under its own root, built with menu.panel: a clickable icon,
        /// an outline image, title labels and their style, and a highlight made on demand.
        /// </summary>
        private sealed class LessonCard : IDisposable
        {
            private readonly KI root;
            private readonly NPE lesson;
            private readonly EBF menu;
            private ASB highlight;
            private YL icon;
            private List<RND> titleLabels;
            /// <summary>
            /// Each CreateTitle makes a new style, and Refresh and Dispose release it with PM.AB
            /// before it is replaced or dropped.
            /// </summary>
            private VYB titleStyle;

            public LessonCard
                (
                    EBF menu,
                    NPE lesson
                )
            {
                this.menu = menu;
                this.lesson = lesson;
                this.root = new KI
                (
                    lesson.IB.ToString(),
                    null,
                    null,
                    menu.panel,
                    null,
                    0f
                );
                this.root.QL = UG.CB(lesson.KB);
                // The icon is created before the outline image and the title last. CreateIcon
                // reads root and menu.atlas, and both are set by this point.
                this.CreateIcon();
                // The outline's return value is not kept, so nothing in the card refers to it
                // after this call.
                YL.LR
                (
                    menu.atlas.VB,
                    FR.AB,
                    null,
                    "Outline",
                    UG.CB(new UG(0f, -11f)),
                    null,
                    3f,
                    root,
                    1f,
                    YM.Center,
                    1f
                );
                this.CreateTitle();
            }

            /// <summary>
            /// Releases the title style and the current highlight, the two objects a card replaces
            /// during its life.
            /// </summary>
            public void Dispose()
            {
                PM.AB<VYB>
                (
                    titleStyle
                );
                UJ.AB
                (
                    highlight
                );
            }

            /// <summary>
            /// Each call builds a new ASB on the icon and overwrites the highlight field, then
            /// hands highlight.KB() to AK.AB.
            /// </summary>
            public void Highlight()
            {
                this.highlight = new ASB
                (
                    icon,
                    1000,
                    0.35f,
                    1f,
                    0.5f,
                    1f
                );
                AK.AB(highlight.KB());
            }

            /// <summary>
            /// Tears down in the reverse order of building: the highlight, then every title label,
            /// then the style. CreateTitle then makes a new list and style, so the title reflects
            /// the current lesson.JB.LB.
            /// </summary>
            public void Refresh()
            {
                UJ.AB
                (
                    highlight
                );
                titleLabels.ForEach(label => UJ.AB(label));
                PM.AB<VYB>
                (
                    titleStyle
                );
                this.CreateTitle();
            }

            private void CreateIcon()
            {
                this.icon = YL.LR
                (
                    menu.atlas.VB,
                    lesson.LB,
                    null,
                    "Icon",
                    null,
                    null,
                    1f,
                    root,
                    1f,
                    YM.Center,
                    1f
                );
                JI.JB( icon, OnIconClicked );
            }

            /// <summary>
            /// Splits lesson.JB.LB on '|' into stacked lines. For example, "A|B" gives two labels
            /// at y offsets 110 and 148 (110 + i * 38). Text without '|', including an empty
            /// string, splits into one element and takes the single-label path at lesson.HB.
            /// </summary>
            private void CreateTitle()
            {
                var lines = lesson.JB.LB.Split('|');
                this.titleStyle = lesson.GB().RB();
                this.titleLabels = new List<RND>();
                if (lines.Length > 1)
                {
                    for (var i = 0; i < lines.Length; i++)
                    {
                        titleLabels.Add
                        (
                            FDF.IB
                            (
                                root,
                                lines[i],
                                3f,
                                UG.CB(new UG(0f, 110 + i * 38)),
                                titleStyle,
                                null,
                                "FancyTitle"
                            )
                        );
                    }
                    // Returning here stops the multi-line case from also adding the whole unsplit
                    // string as an extra label.
                    return;
                }
                titleLabels.Add
                (
                    FDF.IB
                    (
                        root,
                        lesson.JB.LB,
                        3f,
                        lesson.HB,
                        titleStyle,
                        null,
                        "FancyTitle"
                    )
                );
            }

            /// <summary>
            /// Passes lesson.IB, the same value that names the card's root, to menu.QC.AH.
            /// </summary>
            private void OnIconClicked()
            {
                menu.QC.AH(lesson.IB);
            }
        }
    }
}
