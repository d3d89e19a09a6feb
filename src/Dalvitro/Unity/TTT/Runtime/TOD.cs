/*
 * Builds clickable text panels for menus. Static factories make one or two text labels, size a
 * panel around their measured widths plus padding, attach each label's click to a callback, set a
 * position tween, and return the panel as this abstract type. The constructor creates the
 * background mesh and starts an initial tween by the given offset. Concrete subclasses supply the
 * mesh and the show and hide animations. The factories fill the protected layout properties
 * through their private setters after construction, which is allowed because they are members of
 * this class. Teardown releases the background before handing off to the base.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    #region Using Directives
    using Dalvitro.Unity.Runtime;
    using System;
    using System.Linq;
    using UnityEngine;
    using Lanrimex.Unity.Runtime;
    #endregion

    /// <summary>
    /// The constructor calls the abstract YQ, so an override runs before the derived constructor
    /// body. An override must therefore not rely on fields that the subclass sets in its own
    /// constructor.
    /// </summary>
    public abstract class TOD : AI
    {
        /// <summary>
        /// Created once in the constructor and parented to this panel; ZM releases it.
        /// </summary>
        private readonly LL background;
        /// <summary>
        /// Keeps the offset passed to the constructor, which is the same value given to the initial
        /// ZH.BB tween.
        /// </summary>
        protected readonly float BH;
        #region
        private float totalWidth;
        /// <summary>
        /// Combined measured width of the labels plus BY. The factories set it after layout;
        /// nothing else in this class writes it.
        /// </summary>
        protected float XX  {  get  {  return totalWidth;  }  private set  {  totalWidth = value;  }  }
        #endregion

        #region
        private float padding;
        /// <summary>
        /// Horizontal space reserved outside the labels. Single-label factories set it from both
        /// pads. QX also adds the glowstick width and twice CY.
        /// </summary>
        protected float  BY {  get  {  return padding;  }  private set  {  padding = value;  }  }
        #endregion

        #region
        private float spacing;
        /// <summary>
        /// Set only by QX, to 20; it is the gap on each side of the glowstick.
        /// </summary>
        protected float  CY {  get  {  return spacing;  }  private set  {  spacing = value;  }  }
        #endregion

        #region
        private LL glowstick;
        /// <summary>
        /// Only QX assigns this. Panels from the other factories leave it null, so code that uses
        /// it must check for that.
        /// </summary>
        protected LL  DY {  get  {  return glowstick;  }  private set  {  glowstick = value;  }  }
        #endregion

        #region
        private float trackedValue;
        /// <summary>
        /// Set only by QX, to the first label's LT value.
        /// </summary>
        public float  TT {  get  {  return trackedValue;  }  private set  {  trackedValue = value;  }  }
        #endregion

        public abstract TOD VQ(float delay = 0F, float duration = 0.4F, bool animate = true, Action onComplete = null);
        public abstract TOD WQ(float delay = 0F, float duration = 0.4F, Action onComplete = null);
        public abstract TOD XQ(float delay = 0F, float duration = 0.4F);
        /// <summary>
        /// Receives a size taken from the background material and returns the mesh the background
        /// is drawn with.
        /// </summary>
        protected abstract Mesh YQ(MK size);
        public abstract void ZQ(string text);
        public abstract void AR(string[] texts);

        /// <summary>
        /// Sets CN from the width and a fixed 98, then builds the background at depth 0 under this
        /// panel. The material must exist before YQ is called, because the mesh size comes from it.
        /// </summary>
        protected TOD(string name, float width, float offset, OD parent = null, float depth = 0F) : base(name, null, null, parent, null, depth)
        {
            BH = offset;
            CN = UH.CB(new UH(width, 98F));
            Material material = LL.FS(LQ.KQ.OO.MO.BB, LQ.LO.BB);
            Mesh mesh = YQ(ZH.UB(material));
            background = LL.XR(material, mesh, CN, null, "Background", null, 0F, this, 1F, 1F);
            RM(0F);
            ZH.BB(this, null, global::iTween.EaseType.linear, null, offset, null, global::iTween.LoopType.none, null);
        }

        /// <summary>
        /// A second argument written as a bare float binds to the fontSize overload below, because
        /// float to float beats float to float?. Height or width must be passed by name to reach
        /// this overload.
        /// </summary>
        public static TOD OX(Action onClick, float? height = null, float? width = null, OD parent = null, float depth = 0F)
            => ZX(onClick, NCB.CB("CommonTranslations.Continue"), width, null, null, height, parent, depth);
        /// <summary>
        /// Passes fontSize as a plain float, so the call resolves to the fontSize overload of ZX,
        /// not the width one.
        /// </summary>
        public static TOD OX(Action onClick, float fontSize, float? height = null, OD parent = null, float depth = 0F)
            => ZX(onClick, NCB.CB("CommonTranslations.Continue"), fontSize, null, null, height, parent, depth);

        /// <summary>
        /// Lays out two labels side by side with a glowstick between them. The second label is
        /// anchored on the right and the others are placed leftward from it.
        /// </summary>
        public static TOD QX(Action onFirst, Action onSecond, string firstText, string secondText, float? width = null, float? rightPadding = null, float? leftPadding = null, float? height = null, OD parent = null, float depth = 0F)
        {
            // With defaults the right pad is 20 + 6 = 26 and the left pad is 20.
            float rightPad = (rightPadding ?? 20F) + 6F;
            float leftPad = leftPadding ?? 20F;
            YHC second = YHC.XR(secondText, secondText, XGC.PB, null, NG.BB(NG.BB(72F)), null, null, null, null, null, null, null, null, null, GHC.CB, XHC.CB, ZHC.EB, null, null, null, NG.BB(NG.BB(4.32F)), null, null, null, null, null, null, false);
            YHC first = YHC.XR(firstText, firstText, XGC.PB, null, NG.BB(NG.BB(72F)), null, null, null, null, null, null, null, null, null, GHC.CB, XHC.CB, ZHC.EB, null, null, null, NG.BB(NG.BB(4.32F)), null, null, null, null, null, null, false);
            YHC[] labels = new YHC[] { first, second };
            // A given width replaces the computed one. Either way, VHG.RB.JB is added afterwards.
            float panelWidth = width ?? (leftPad + second.CN.DB / NG.BB(NG.BB(1F)) + first.CN.DB / NG.BB(NG.BB(1F)) + rightPad);
            panelWidth += VHG.RB.JB;
            TPD panel = new TPD("Dual Left Clear Panel", panelWidth, height ?? OG.BB(OG.BB(64F)), labels, parent, depth);
            HM glowstickMaterial = new IM(LQ.LO.BB, LQ.KQ.OO.EE, null).LB();
            panel.DY = LL.XR(glowstickMaterial.OB, ZQD.AB, null, "Glowstick", null, null, depth + 0.1F, panel, 1F, default(MM), 1F);
            ZH.JB(second, onSecond);
            ZH.JB(first, onFirst);
            panel.CY = 20F;
            // Reserving both pads, the glowstick and the two spacings here means FY only shares
            // out what is left between the labels.
            panel.BY = rightPad + leftPad + (panel.DY.CN.DB + NG.BB(NG.BB(panel.CY * 2F)));
            float[] widths = FY(labels, panelWidth, panel.BY);
            // Each label gets the panel as parent, a depth 0.1 in front of it, and its share from
            // FY as GU.
            for (int i = 0; i < widths.Length; i++)
            {
                labels[i].BM = panel;
                labels[i].DN = depth + 0.1F;
                labels[i].GU = widths[i];
            }
            panel.TT = first.LT;
            // Uses the measured widths CN.DB, not the GU shares just assigned.
            panel.XX = second.CN.DB + first.CN.DB + panel.BY;
            // Order matters: the glowstick is placed from second.GM, and the first label from the
            // glowstick's GM. Each position must be set before the next one is computed.
            second.YL = MG.CB(new MG(panelWidth - rightPad, DGC.AB(70F, 74F, 74F, 75F, 75F)));
            panel.DY.YL = IG.LB(new IG(second.GM - second.CN.DB - (panel.DY.CN.DB + panel.CY), NG.BB(NG.BB(10F))));
            labels[0].YL = IG.LB(new IG(panel.DY.GM - panel.CY, NG.BB(NG.BB(DGC.AB(70F, 74F, 74F, 75F, 75F)))));
            return panel;
        }

        public static TOD RX(Action onClick, float? height = null, float? width = null, OD parent = null, float depth = 0F)
            => ZX(onClick, NCB.CB("CommonTranslations.Play"), width, null, null, height, parent, depth);

        public static TOD TX(Action onClick, float? height = null, float? width = null, OD parent = null, float depth = 0F)
            => AY(onClick, NCB.CB("CommonTranslations.Play"), width, null, null, height, parent, depth);

        public static TOD UX(Action onClick, float? height = null, float? width = null, OD parent = null, float depth = 0F)
            => YX(onClick, NCB.CB("CommonTranslations.Quit"), width, null, null, height, parent, depth);

        public static TOD VX(Action onClick, float? height = null, float? width = null, OD parent = null, float depth = 0F)
            => ZX(onClick, NCB.CB("CommonTranslations.Select"), width, null, null, height, parent, depth);

        /// <summary>
        /// Same as YX except for the XGC.QB style and a TPD constructor that is not passed the
        /// label.
        /// </summary>
        public static TOD WX(Action onClick, string text, float? width = null, float? rightPadding = null, float? leftPadding = null, float? height = null, OD parent = null, float depth = 0F)
        {
            float rightPad = (rightPadding ?? 20F) + 6F;
            float leftPad = leftPadding ?? 20F;
            YHC label = YHC.XR(text, text, XGC.QB, null, NG.BB(NG.BB(72F)), null, null, null, null, null, null, null, null, null, GHC.CB, XHC.CB, ZHC.EB, null, null, null, NG.BB(NG.BB(4.32F)), null, null, null, null, null, null, false);
            // With an explicit width, the label's GU is the width minus both pads. For example,
            // 300 with defaults gives 300 - 26 - 20 = 254.
            if (width is not null)
            {
                label.GU = width - rightPad - leftPad;
            }
            // Without a width, the panel hugs the label: left pad + measured width + right pad.
            float panelWidth = width ?? (leftPad + label.CN.DB / NG.BB(NG.BB(1F)) + rightPad);
            panelWidth += VHG.RB.JB;
            TPD panel = new TPD("Left Clear Panel", panelWidth, height ?? OG.BB(OG.BB(64F)), parent, depth);
            label.BM = panel;
            // The label's x is panelWidth - rightPad, so changing the right pad moves it while the
            // panel width stays the same.
            label.YL = MG.CB(new MG(panelWidth - rightPad, DGC.AB(70F, 74F, 74F, 75F, 75F)));
            label.DN = depth + 0.1F;
            panel.BY = NG.BB(NG.BB(rightPad + leftPad));
            panel.XX = label.CN.DB + panel.BY;
            ZH.JB(label, onClick);
            ZH.NB(panel, null, global::iTween.EaseType.linear, null, null, global::iTween.LoopType.none);
            return panel;
        }

        /// <summary>
        /// Single-label panel whose right pad gets an extra 6, with the label positioned from the
        /// right. UX routes here.
        /// </summary>
        public static TOD YX(Action onClick, string text, float? width = null, float? rightPadding = null, float? leftPadding = null, float? height = null, OD parent = null, float depth = 0F)
        {
            float rightPad = (rightPadding ?? 20F) + 6F;
            float leftPad = leftPadding ?? 20F;
            YHC label = YHC.XR(text, text, XGC.PB, null, NG.BB(NG.BB(72F)), null, null, null, null, null, null, null, null, null, GHC.CB, XHC.CB, ZHC.EB, null, null, null, NG.BB(NG.BB(4.32F)), null, null, null, null, null, null, false);
            if (width is not null)
            {
                label.GU = width - rightPad - leftPad;
            }
            float panelWidth = width ?? (leftPad + label.CN.DB / NG.BB(NG.BB(1F)) + rightPad);
            panelWidth += VHG.RB.JB;
            TPD panel = new TPD("Left Clear Panel", panelWidth, height ?? OG.BB(OG.BB(64F)), label, parent, depth);
            label.BM = panel;
            label.YL = MG.CB(new MG(panelWidth - rightPad, DGC.AB(70F, 74F, 74F, 75F, 75F)));
            label.DN = depth + 0.1F;
            panel.BY = NG.BB(NG.BB(rightPad + leftPad));
            panel.XX = label.CN.DB + panel.BY;
            ZH.JB(label, onClick);
            ZH.NB(panel, null, global::iTween.EaseType.linear, null, null, global::iTween.LoopType.none);
            return panel;
        }

        /// <summary>
        /// Unlike the left variants, these defaults are 20 right and 26 left with no extra 6. The
        /// label sits at x = leftPad.
        /// </summary>
        public static TOD ZX(Action onClick, string text, float? width = null, float? rightPadding = null, float? leftPadding = null, float? height = null, OD parent = null, float depth = 0F)
        {
            float rightPad = rightPadding ?? 20F;
            float leftPad = leftPadding ?? 26F;
            YHC label = YHC.XR(text, text, XGC.PB, null, NG.BB(NG.BB(72F)), null, null, null, null, null, null, null, null, null, GHC.AB, XHC.AB, ZHC.EB, null, null, null, NG.BB(NG.BB(4.32F)), null, null, null, null, null, null, false);
            if (width is not null)
            {
                label.GU = width - rightPad - leftPad;
            }
            float panelWidth = width ?? (leftPad + label.CN.DB / NG.BB(NG.BB(1F)) + rightPad);
            // VHG.QB is added only to the size given to KQD. The local panelWidth, and therefore
            // BY and XX, leave it out.
            KQD panel = new KQD("Right Clear Panel", VHG.QB + panelWidth, height ?? OG.BB(OG.BB(64F)), label, parent, depth);
            label.BM = panel;
            label.YL = MG.CB(new MG(leftPad, DGC.AB(70F, 74F, 74F, 75F, 75F)));
            label.DN = depth + 0.1F;
            panel.BY = NG.BB(NG.BB(rightPad + leftPad));
            panel.XX = label.CN.DB + panel.BY;
            ZH.JB(label, onClick);
            ZH.OB(panel, null, global::iTween.EaseType.linear, null, null, global::iTween.LoopType.none, null);
            return panel;
        }

        /// <summary>
        /// Same as the ZX width overload but with XGC.QB; TX routes here.
        /// </summary>
        public static TOD AY(Action onClick, string text, float? width = null, float? rightPadding = null, float? leftPadding = null, float? height = null, OD parent = null, float depth = 0F)
        {
            float rightPad = rightPadding ?? 20F;
            float leftPad = leftPadding ?? 26F;
            YHC label = YHC.XR(text, text, XGC.QB, null, NG.BB(NG.BB(72F)), null, null, null, null, null, null, null, null, null, GHC.AB, XHC.AB, ZHC.EB, null, null, null, NG.BB(NG.BB(4.32F)), null, null, null, null, null, null, false);
            if (width is not null)
            {
                label.GU = width - rightPad - leftPad;
            }
            float panelWidth = width ?? (leftPad + label.CN.DB / NG.BB(NG.BB(1F)) + rightPad);
            KQD panel = new KQD("Right Clear Panel", VHG.QB + panelWidth, height ?? OG.BB(OG.BB(64F)), label, parent, depth);
            label.BM = panel;
            label.YL = MG.CB(new MG(leftPad, DGC.AB(70F, 74F, 74F, 75F, 75F)));
            label.DN = depth + 0.1F;
            panel.BY = NG.BB(NG.BB(rightPad + leftPad));
            panel.XX = label.CN.DB + panel.BY;
            ZH.JB(label, onClick);
            ZH.OB(panel, null, global::iTween.EaseType.linear, null, null, global::iTween.LoopType.none, null);
            return panel;
        }

        /// <summary>
        /// Takes no width, so the panel always fits the label measured at the requested font size.
        /// </summary>
        public static TOD ZX(Action onClick, string text, float fontSize, float? rightPadding = null, float? leftPadding = null, float? height = null, OD parent = null, float depth = 0F)
        {
            float rightPad = rightPadding ?? 20F;
            float leftPad = leftPadding ?? 26F;
            // Spacing scales with size against the 72 baseline. For example, fontSize 36 gives
            // half the spacing of NG.BB(NG.BB(4.32F)).
            float scaledSpacing = NG.BB(NG.BB(4.32F)) * fontSize / NG.BB(NG.BB(72F));
            YHC label = YHC.XR(text, text, XGC.PB, null, fontSize, null, null, null, null, null, null, null, null, null, GHC.AB, XHC.AB, ZHC.EB, null, null, null, scaledSpacing, null, null, null, null, null, null, false);
            float panelWidth = leftPad + label.CN.DB / NG.BB(NG.BB(1F)) + rightPad;
            KQD panel = new KQD("Right Clear Panel", VHG.QB + panelWidth, height ?? OG.BB(OG.BB(64F)), label, parent, depth);
            label.BM = panel;
            label.YL = MG.CB(new MG(leftPad, DGC.AB(70F, 74F, 74F, 75F, 75F)));
            label.DN = depth + 0.1F;
            panel.BY = NG.BB(NG.BB(rightPad + leftPad));
            panel.XX = label.CN.DB + panel.BY;
            ZH.JB(label, onClick);
            ZH.OB(panel, null, global::iTween.EaseType.linear, null, null, global::iTween.LoopType.none, null);
            return panel;
        }

        /// <summary>
        /// Starts a ZH.MB tween with the given delay and duration. It returns this so calls can be
        /// chained.
        /// </summary>
        public TOD EY(float delay = 0F, float duration = 0.4F)
        {
            ZH.MB(this, delay, global::iTween.EaseType.linear, duration, null, global::iTween.LoopType.none, null);
            return this;
        }

        /// <summary>
        /// Passes 0 as the target, along with the delay, duration and onComplete, to NJ.EB, and
        /// returns this for chaining.
        /// </summary>
        public TOD TN(float delay = 0F, float duration = 0.4F, Action onComplete = null)
        {
            NJ.EB(this, 0F, delay, global::iTween.EaseType.linear, null, true, global::iTween.LoopType.none, null, duration, null, onComplete);
            return this;
        }

        protected override void ZM()
        {
            // The background is released before base teardown runs.
            IJ.AB(background);
            base.ZM();
        }

        /// <summary>
        /// Splits panelWidth minus reserved among the labels in proportion to their measured
        /// widths. For example, widths 100 and 300, panel 500 and reserved 100 leave 400, split as
        /// 100 and 300. An empty array gives an empty result. If all widths are zero, each share is
        /// 0/0, which is NaN in float arithmetic. If reserved exceeds panelWidth, every share is
        /// negative.
        /// </summary>
        protected static float[] FY(YHC[] labels, float panelWidth, float reserved)
        {
            float total = labels.Sum(label => label.CN.DB);
            float available = panelWidth - reserved;
            float[] array = new float[labels.Length];
            for (int i = 0; i < labels.Length; i++)
            {
                YHC label = labels[i];
                float share = label.CN.DB / total;
                array[i] = available * share;
            }

            return array;
        }
    }
}
