/*
 * Builds an off-screen knockout tree under a QD root made at construction, gives render queues and
 * materials to its pieces, and wraps its name tags in arrays of 1, 2, 4, 8 and 16 entries for the
 * final, semi, quarter, last sixteen and first round. RC, VC, SC, UC and TC form a chain in which
 * each first calls the method for the round below it, so RC fills every round from the first round
 * up to the final out of one FOC. WC, XC, YC, ZC and AD step one round at a time. Dispose releases
 * the trophy display, the six materials and every tag, then the root.
 */
using Dalvitro.Unity.TTT.DTO;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class VPC : IDisposable
    {
        private readonly SM layer0Material;
        private readonly SM layer1Material;
        private readonly SM layer2Material;
        private readonly SM layer3Material;
        private readonly SM chipDisabledMaterial;
        private readonly SM chipHighlightMaterial;
        private readonly QD root;
        /// <summary>
        /// Owned here and passed to UJ.AB in Dispose.
        /// </summary>
        private readonly DVB trophyDisplay;
        private HQC finalTag;
        /// <summary>
        /// Each tag array is set once in the constructor, with index order following the numbered
        /// suffix in its path, so index 0 is the _001 tag.
        /// </summary>
        private IQC[] quarterTags;
        private JQC[] firstRoundTags;
        private KQC[] lastSixteenTags;
        private LQC[] semiTags;

        public VPC(DVB trophies)
        {
            trophyDisplay = trophies;
            // The root created here is released last in Dispose, after every tag built from it.
            root = XQ.SO.LO.PB.BB(default(Vector3?), default(Quaternion?), default(float?), null, "KnockoutTree_OffscreenRender", null, default(Vector3?), false);
            string layer0 = "Layer0";
            layer0Material = new TM(XQ.BP.LB, XQ.WQ.QP.IG, layer0).RB();
            string layer1 = "Layer1";
            layer1Material = new TM(XQ.BP.AB, XQ.WQ.QP.IG, layer1).RB();
            string layer2 = "Layer2";
            layer2Material = new TM(XQ.BP.AB, XQ.WQ.QP.IG, layer2).RB();
            string layer3 = "Layer3";
            layer3Material = new TM(XQ.BP.LB, XQ.WQ.QP.IG, layer3).RB();
            string chipDisabled = "Layer3ChipDisabled";
            chipDisabledMaterial = new TM(XQ.BP.LB, XQ.WQ.QP.IG, chipDisabled).RB();
            string chipHighlight = "Layer3ChipHighlight";
            chipHighlightMaterial = new TM(XQ.BP.LB, XQ.WQ.QP.IG, chipHighlight).RB();
            // Only the two chip materials get a ZB offset; the four layer materials keep theirs as
            // TM built them.
            chipDisabledMaterial.ZB = new Vector2(0f, -0.1816f);
            chipHighlightMaterial.ZB = new Vector2(0.3516f, 0f);
            // Queue 9002 equals the bases queue set in PrepareScene, so in Unity's ascending
            // render queue order the chips draw with the bases and before the pipes at 9003.
            chipDisabledMaterial.VB.renderQueue = 9002;
            chipHighlightMaterial.VB.renderQueue = 9002;
            // Runs before any tag is built, so the renaming under CONTENT has already happened
            // when the tag paths below are passed to RK.HB.
            PrepareScene(root, layer0Material, layer1Material, layer2Material, layer3Material, trophies);
            SetFinalTag(MQC.WB(RK.HB(root, "CONTENT/FINAL/NAME_TAG_FINAL"), chipDisabledMaterial, chipHighlightMaterial));
            // Semi index d pairs with bracket.CC[d] in VC.
            SetSemiTags(new LQC[2]
            {
                LQC.WB(RK.HB(root, "CONTENT/SEMI/NAME_TAG_SEMI_001"), chipDisabledMaterial, chipHighlightMaterial),
                LQC.WB(RK.HB(root, "CONTENT/SEMI/NAME_TAG_SEMI_002"), chipDisabledMaterial, chipHighlightMaterial)
            });
            // Quarter index e pairs with bracket.ZB[e] in SC.
            SetQuarterTags(new IQC[4]
            {
                IQC.WB(RK.HB(root, "CONTENT/QUARTER/NAME_TAG_QUARTER_001"), chipDisabledMaterial, chipHighlightMaterial),
                IQC.WB(RK.HB(root, "CONTENT/QUARTER/NAME_TAG_QUARTER_002"), chipDisabledMaterial, chipHighlightMaterial),
                IQC.WB(RK.HB(root, "CONTENT/QUARTER/NAME_TAG_QUARTER_003"), chipDisabledMaterial, chipHighlightMaterial),
                IQC.WB(RK.HB(root, "CONTENT/QUARTER/NAME_TAG_QUARTER_004"), chipDisabledMaterial, chipHighlightMaterial)
            });
            // Last-sixteen index d pairs with bracket.BC[d] in UC.
            SetLastSixteenTags(new KQC[8]
            {
                KQC.WB(RK.HB(root, "CONTENT/LAST_SIXTEEN/NAME_TAG_LAST_SIXTEEN_001"), chipDisabledMaterial, chipHighlightMaterial),
                KQC.WB(RK.HB(root, "CONTENT/LAST_SIXTEEN/NAME_TAG_LAST_SIXTEEN_002"), chipDisabledMaterial, chipHighlightMaterial),
                KQC.WB(RK.HB(root, "CONTENT/LAST_SIXTEEN/NAME_TAG_LAST_SIXTEEN_003"), chipDisabledMaterial, chipHighlightMaterial),
                KQC.WB(RK.HB(root, "CONTENT/LAST_SIXTEEN/NAME_TAG_LAST_SIXTEEN_004"), chipDisabledMaterial, chipHighlightMaterial),
                KQC.WB(RK.HB(root, "CONTENT/LAST_SIXTEEN/NAME_TAG_LAST_SIXTEEN_005"), chipDisabledMaterial, chipHighlightMaterial),
                KQC.WB(RK.HB(root, "CONTENT/LAST_SIXTEEN/NAME_TAG_LAST_SIXTEEN_006"), chipDisabledMaterial, chipHighlightMaterial),
                KQC.WB(RK.HB(root, "CONTENT/LAST_SIXTEEN/NAME_TAG_LAST_SIXTEEN_007"), chipDisabledMaterial, chipHighlightMaterial),
                KQC.WB(RK.HB(root, "CONTENT/LAST_SIXTEEN/NAME_TAG_LAST_SIXTEEN_008"), chipDisabledMaterial, chipHighlightMaterial)
            });
            // First-round index b pairs with bracket.AC[b] in TC.
            SetFirstRoundTags(new JQC[16]
            {
                JQC.WB(RK.HB(root, "CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_001"), chipDisabledMaterial, chipHighlightMaterial),
                JQC.WB(RK.HB(root, "CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_002"), chipDisabledMaterial, chipHighlightMaterial),
                JQC.WB(RK.HB(root, "CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_003"), chipDisabledMaterial, chipHighlightMaterial),
                JQC.WB(RK.HB(root, "CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_004"), chipDisabledMaterial, chipHighlightMaterial),
                JQC.WB(RK.HB(root, "CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_005"), chipDisabledMaterial, chipHighlightMaterial),
                JQC.WB(RK.HB(root, "CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_006"), chipDisabledMaterial, chipHighlightMaterial),
                JQC.WB(RK.HB(root, "CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_007"), chipDisabledMaterial, chipHighlightMaterial),
                JQC.WB(RK.HB(root, "CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_008"), chipDisabledMaterial, chipHighlightMaterial),
                JQC.WB(RK.HB(root, "CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_009"), chipDisabledMaterial, chipHighlightMaterial),
                JQC.WB(RK.HB(root, "CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_010"), chipDisabledMaterial, chipHighlightMaterial),
                JQC.WB(RK.HB(root, "CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_011"), chipDisabledMaterial, chipHighlightMaterial),
                JQC.WB(RK.HB(root, "CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_012"), chipDisabledMaterial, chipHighlightMaterial),
                JQC.WB(RK.HB(root, "CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_013"), chipDisabledMaterial, chipHighlightMaterial),
                JQC.WB(RK.HB(root, "CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_014"), chipDisabledMaterial, chipHighlightMaterial),
                JQC.WB(RK.HB(root, "CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_015"), chipDisabledMaterial, chipHighlightMaterial),
                JQC.WB(RK.HB(root, "CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_016"), chipDisabledMaterial, chipHighlightMaterial)
            });
        }

        /// <summary>
        /// Sets queues, normalises names, strips text renderers, assigns shared materials and a
        /// layer to all renderers, then hides the trophy hierarchy. Each name filter relies on the
        /// trimming step that comes before it.
        /// </summary>
        private static void PrepareScene(QD root, SM background, SM table, SM bases, SM pipes, DVB trophies)
        {
            QD content, staticItems, trophyRoot;
            // Queues rise from background to pipes, so Unity draws the background first and the
            // pipes last among these four.
            background.VB.renderQueue = 9000;
            table.VB.renderQueue = 9001;
            bases.VB.renderQueue = 9002;
            pipes.VB.renderQueue = 9003;
            content = RK.HB(root, "CONTENT");
            staticItems = RK.HB(root, "STATIC_ITEMS");
            // Only names with a literal space are picked, and Regex then drops everything from the
            // first whitespace on, so "BASE_002 (1)" becomes "BASE_002". Without this, the
            // StartsWith and equality filters below would miss renamed duplicates.
            var spacedNames = content.LL.GetComponentsInChildren<Transform>().Where(x => x.name.Contains(" "));
            spacedNames.ToList().ForEach(x => x.name = Regex.Replace(x.name, "\\s.*", ""));
            // Destroys only the MeshRenderer components, not their GameObjects; DestroyImmediate
            // removes them at once, so the later GetComponentsInChildren calls no longer return
            // them.
            var texts = content.LL.GetComponentsInChildren<MeshRenderer>().Where(x => x.name.StartsWith("TEXT_")).ToList();
            texts.ForEach(x => UnityEngine.Object.DestroyImmediate(x));
            RK.DB(staticItems, background, "BACKGROUND");
            RK.DB(staticItems, table, "TABLE");
            var baseRenderers = content.LL.GetComponentsInChildren<MeshRenderer>().Where(x => x.name.StartsWith("BASE_")).ToList();
            baseRenderers.ForEach(p => p.material = bases.VB);
            RK.DB(staticItems, pipes, "PIPES");
            // END_CAP must match exactly, while chips match by the NAME_TAG_CHIP_ prefix; both
            // share the pipes material.
            content.LL.GetComponentsInChildren<MeshRenderer>().Where(x => x.name == "END_CAP").ToList().ForEach(p => p.material = pipes.VB);
            content.LL.GetComponentsInChildren<MeshRenderer>().Where(x => x.name.StartsWith("NAME_TAG_CHIP_")).ToList().ForEach(p => p.material = pipes.VB);
            // Covers every MeshRenderer under root, STATIC_ITEMS included; GetComponentsInChildren
            // without includeInactive skips objects that are inactive at this point.
            root.LL.GetComponentsInChildren<MeshRenderer>().ToList().ForEach(x => x.gameObject.layer = WJ.EB(BM.AB));
            trophyRoot = RK.HB(content, "WINNER/TROPHIES");
            // CB is assigned before EB, DB and FB run.
            trophies.CB = trophyRoot;
            // GetComponentsInChildren also returns trophyRoot's own Transform, so the root object
            // is deactivated too.
            foreach (Transform transform in trophyRoot.LL.GetComponentsInChildren<Transform>())
            {
                transform.gameObject.SetActive(false);
            }
            trophies.EB();
            trophies.DB();
            trophies.FB();
            trophyRoot.LM(0f);
        }

        public HQC get_LC()
        {
            return finalTag;
        }

        private void SetFinalTag(HQC value)
        {
            finalTag = value;
        }

        public IQC[] get_MC()
        {
            return quarterTags;
        }

        private void SetQuarterTags(IQC[] value)
        {
            quarterTags = value;
        }

        public JQC[] get_NC()
        {
            return firstRoundTags;
        }

        private void SetFirstRoundTags(JQC[] value)
        {
            firstRoundTags = value;
        }

        public KQC[] get_OC()
        {
            return lastSixteenTags;
        }

        private void SetLastSixteenTags(KQC[] value)
        {
            lastSixteenTags = value;
        }

        public LQC[] get_PC()
        {
            return semiTags;
        }

        private void SetSemiTags(LQC[] value)
        {
            semiTags = value;
        }

        /// <summary>
        /// The materials are released before the tags that were built with the chip materials, and
        /// root goes last.
        /// </summary>
        public void Dispose()
        {
            UJ.AB(trophyDisplay);
            PM.AB(layer0Material);
            PM.AB(layer1Material);
            PM.AB(layer2Material);
            PM.AB(layer3Material);
            PM.AB(chipDisabledMaterial);
            PM.AB(chipHighlightMaterial);
            UJ.AB(get_LC());
            IQC[] quarters = get_MC();
            quarters.ToList().ForEach(x => UJ.AB(x));
            JQC[] firstRound = get_NC();
            firstRound.ToList().ForEach(x => UJ.AB(x));
            KQC[] lastSixteen = get_OC();
            lastSixteen.ToList().ForEach(x => UJ.AB(x));
            LQC[] semis = get_PC();
            semis.ToList().ForEach(x => UJ.AB(x));
            UJ.AB(root);
        }

        /// <summary>
        /// Applies shader XQ.BP.BB to the pipes material, then passes 0f, a 0.45 time value, linear
        /// easing and no looping to ZJ.EB.
        /// </summary>
        public void QC()
        {
            QD pipes = RK.HB(root, "STATIC_ITEMS/PIPES");
            pipes.LL.renderer.material.shader = XQ.BP.BB;
            float? time = new float?(0.45f);
            ZJ.EB(pipes, 0f, default(float?), global::iTween.EaseType.linear, default(float?), true, global::iTween.LoopType.none, null, time, null, null);
        }

        /// <summary>
        /// Within one RC call, a first-round tag receives VB from TC, SB from UC and UB from SC, so
        /// every round ends with UB once the round above it is filled. The final gets only VB, from
        /// bracket.VB.
        /// </summary>
        public void RC(FOC bracket)
        {
            VC(bracket);
            for (int b = 0; b < get_MC().Length; b++)
            {
                get_MC()[b].UB();
            }
            for (int d = 0; d < get_PC().Length; d++)
            {
                get_PC()[d].SB();
            }
            get_LC().VB(bracket.VB);
        }

        public void SC(FOC bracket)
        {
            UC(bracket);
            for (int b = 0; b < get_NC().Length; b++)
            {
                get_NC()[b].UB();
            }
            for (int d = 0; d < get_OC().Length; d++)
            {
                get_OC()[d].SB();
            }
            for (int e = 0; e < get_MC().Length; e++)
            {
                // bracket.ZB must hold at least four entries, one per quarter tag.
                get_MC()[e].VB(bracket.ZB[e]);
            }
        }

        /// <summary>
        /// The bottom of the chain, which does no other step; bracket.AC needs at least 16 entries.
        /// </summary>
        public void TC(FOC bracket)
        {
            for (int b = 0; b < get_NC().Length; b++)
            {
                get_NC()[b].VB(bracket.AC[b]);
            }
        }

        public void UC(FOC bracket)
        {
            TC(bracket);
            for (int b = 0; b < get_NC().Length; b++)
            {
                get_NC()[b].SB();
            }
            for (int d = 0; d < get_OC().Length; d++)
            {
                // bracket.BC must hold at least eight entries.
                get_OC()[d].VB(bracket.BC[d]);
            }
        }

        public void VC(FOC bracket)
        {
            SC(bracket);
            for (int b = 0; b < get_OC().Length; b++)
            {
                get_OC()[b].UB();
            }
            for (int d = 0; d < get_MC().Length; d++)
            {
                get_MC()[d].SB();
            }
            for (int e = 0; e < get_PC().Length; e++)
            {
                // bracket.CC must hold at least two entries.
                get_PC()[e].VB(bracket.CC[e]);
            }
        }

        /// <summary>
        /// Begins the stepping sequence with TB on the first round only; each of XC, YC, ZC and AD
        /// then calls UB on the round that the previous step gave TB and TB on the round above it.
        /// </summary>
        public void WC()
        {
            JQC[] firstRound = get_NC();
            firstRound.ToList().ForEach(x => x.TB());
        }

        public void XC()
        {
            JQC[] firstRound = get_NC();
            firstRound.ToList().ForEach(x => x.UB());
            KQC[] lastSixteen = get_OC();
            lastSixteen.ToList().ForEach(x => x.TB());
        }

        public void YC()
        {
            KQC[] lastSixteen = get_OC();
            lastSixteen.ToList().ForEach(x => x.UB());
            IQC[] quarters = get_MC();
            quarters.ToList().ForEach(x => x.TB());
        }

        public void ZC()
        {
            IQC[] quarters = get_MC();
            quarters.ToList().ForEach(x => x.UB());
            LQC[] semis = get_PC();
            semis.ToList().ForEach(x => x.TB());
        }

        /// <summary>
        /// Last step: the final tag is the only one left with TB and no following UB.
        /// </summary>
        public void AD()
        {
            LQC[] semis = get_PC();
            semis.ToList().ForEach(x => x.UB());
            get_LC().TB();
        }
    }
}
