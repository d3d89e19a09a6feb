/*
 * Creates a root QD through XQ and looks up three named target children under it. It clones the
 * medium one and wraps each of the four targets in an SFC, together with its text, inner and
 * shadow children and a multiplier label. HB, IB, JB and KB return these four wrappers. Dispose
 * passes the root to UJ.AB and nulls the wrappers, so the getters return null afterwards.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class UFC :
        IDisposable
    {
        private readonly QD targets;

        private SFC largeTarget;
        private SFC mediumTarget;
        private SFC secondMediumTarget;
        private SFC smallTarget;

        public UFC()
        {
            targets = XQ.UO.NO.EB.BB();
            targets.VL = 4.25f;
            targets.WL = 0.134f;

            QD large = RK.HB(targets, "targetLarge");
            QD medium = RK.HB(targets, "targetMedium");
            QD small = RK.HB(targets, "targetSmall");
            // The clone is taken before the KK calls below, so anything they do to medium is not
            // in the copy; the clone therefore gets its own calls.
            MN secondMedium = CloneTarget(medium, targets);

            // Each of the four targets receives the same pair of KK calls, RB with 180 and BB with
            // 0.
            KK.RB(large, 180);
            KK.RB(medium, 180);
            KK.RB(secondMedium, 180);
            KK.RB(small, 180);

            KK.BB(large, 0);
            KK.BB(medium, 0);
            KK.BB(secondMedium, 0);
            KK.BB(small, 0);

            // The first argument depends on size: 0.515 for large, 0.369 for both mediums and
            // 0.257 for small.
            largeTarget = new SFC(0.515f, large, RK.HB(large, "targetTextLarge"), RK.HB(large, "targetLarge 1"), RK.HB(large, "targetShadowLarge"), CreateLargeMultiplier(large));
            mediumTarget = new SFC(0.369f, medium, RK.HB(medium, "targetTextMedium"), RK.HB(medium, "targetMedium 1"), RK.HB(medium, "targetShadowMedium"), CreateMediumMultiplier(medium));
            // The lookups are given secondMedium rather than medium, so each medium SFC is built
            // from its own object even though the child names are the same.
            secondMediumTarget = new SFC(0.369f, secondMedium, RK.HB(secondMedium, "targetTextMedium"), RK.HB(secondMedium, "targetMedium 1"), RK.HB(secondMedium, "targetShadowMedium"), CreateMediumMultiplier(secondMedium));
            smallTarget = new SFC(0.257f, small, RK.HB(small, "targetTextSmall"), RK.HB(small, "targetSmall 1"), RK.HB(small, "targetShadowSmall"), CreateSmallMultiplier(small));
        }

        /// <summary>
        /// Every multiplier label starts with empty text and HL set from LK.KB of (0, 180, 0). The
        /// size-specific creators below change only NL and FL.
        /// </summary>
        private static VD CreateMultiplierLabel(QD parent)
        {
            VD label = VD.LR("Multiplier", String.Empty, XQ.AO.LB(0.4f, UnityEngine.Color.black), UnityEngine.Color.white, parent, new QG(0.7f, 0.13f), 1, HMC.AB, UnityEngine.TextAnchor.MiddleRight, UnityEngine.TextAlignment.Right, 10);
            label.HL = LK.KB(new UnityEngine.Vector3(0, 180, 0));
            return label;
        }

        /// <summary>
        /// Instantiate returns Object, so the result must be cast to GameObject before it is
        /// wrapped in a new MN whose JL is set to parent.
        /// </summary>
        private static MN CloneTarget(PD source, QD parent)
        {
            UnityEngine.GameObject gameObject = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(source.AL);
            MN clone = new MN(gameObject);
            clone.JL = parent;
            return clone;
        }

        public SFC HB()
        {
            return largeTarget;
        }

        public SFC IB()
        {
            return mediumTarget;
        }

        public SFC JB()
        {
            return secondMediumTarget;
        }

        public SFC KB()
        {
            return smallTarget;
        }

        /// <summary>
        /// NL shrinks with target size: 0.3 for large, 0.23 for medium, 0.15 for small. The third
        /// component of FL stays 0.35 in all three.
        /// </summary>
        private VD CreateLargeMultiplier(QD parent)
        {
            VD label = CreateMultiplierLabel(parent);
            label.NL = new UnityEngine.Vector3(0.3f, 0.3f, 0);
            label.FL = new UnityEngine.Vector3(0.42f, 0.07f, 0.35f);
            return label;
        }

        private VD CreateMediumMultiplier(QD parent)
        {
            VD label = CreateMultiplierLabel(parent);
            label.NL = new UnityEngine.Vector3(0.23f, 0.23f, 0);
            label.FL = new UnityEngine.Vector3(0.3f, 0.075f, 0.35f);
            return label;
        }

        private VD CreateSmallMultiplier(QD parent)
        {
            VD label = CreateMultiplierLabel(parent);
            label.NL = new UnityEngine.Vector3(0.15f, 0.15f, 0);
            label.FL = new UnityEngine.Vector3(0.25f, 0.055f, 0.35f);
            return label;
        }


        /// <summary>
        /// Only the root targets goes to UJ.AB; the four SFC references are just nulled. Because
        /// targets is readonly, a second call passes the same root again.
        /// </summary>
        public void Dispose()
        {
            UJ.AB(targets);

            largeTarget = null;
            mediumTarget = null;
            secondMediumTarget = null;
            smallTarget = null;
        }
    }
}
