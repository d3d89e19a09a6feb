/*
 * Sets up an offscreen scene under a new root and gives its renderers five shared materials. It
 * then wraps the name-tag objects found at fixed paths into four tiers: one DC, two GC, four FC
 * and eight EC. The constructor has to run PrepareScene before those path lookups. IC, JC, KC and
 * HC fill the tiers from a WYE result by calling one another in a chain, so each later method
 * repeats the earlier ones' work. LC, MC and NC each change two neighbouring tiers. Dispose
 * releases the materials, the tags, the winner view and the root.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class RYE : IDisposable
    {
        /// <summary>
        /// Used for BACKGROUND and TABLE under STATIC_ITEMS. PrepareScene gives it render queue
        /// 9000, the lowest of the five, so Unity draws it first.
        /// </summary>
        private readonly HM staticMaterial;

        /// <summary>
        /// The only material built from LQ.LO.AB instead of LQ.LO.LB. It gets queue 9001 and goes
        /// on BASES_SEMI_TRANSPARENT and on every BASE_ renderer under CONTENT.
        /// </summary>
        private readonly HM baseMaterial;

        /// <summary>
        /// Shared by PIPES and the NAME_TAG_CHIP_ renderers, with queue 9002.
        /// </summary>
        private readonly HM pipeMaterial;

        /// <summary>
        /// The two tag materials are built the same way and differ only in the NB value the
        /// constructor sets. Both are passed to every tag wrapper.
        /// </summary>
        private readonly HM primaryTagMaterial;

        private readonly HM secondaryTagMaterial;

        private readonly OD renderRoot;

        /// <summary>
        /// Receives the WINNER object in PrepareScene and is disposed just before the root.
        /// </summary>
        private readonly DDC winnerView;

        /// <summary>
        /// DC holds the single final-tier wrapper, and EC, FC and GC hold 8, 4 and 2 wrappers. The
        /// loops below hard-code those counts.
        /// </summary>
        public KYE DC { get; private set; }

        public SXE[] EC { get; private set; }

        public LYE[] FC { get; private set; }

        public OYE[] GC { get; private set; }

        /// <summary>
        /// The materials must exist before PrepareScene, which sets three of their queues and
        /// assigns them to renderers. The wrappers are created afterwards because their paths
        /// depend on the renaming that PrepareScene does.
        /// </summary>
        public RYE(DDC winner)
        {
            winnerView = winner;
            // This root anchors every later FK.HB path lookup, and Dispose releases it last.
            renderRoot = LQ.CO.RN.TB.BB(null, null, null, null, "Specials_OffscreenRender");
            staticMaterial = new IM(LQ.LO.LB, LQ.KQ.ZO.QG).LB();
            baseMaterial = new IM(LQ.LO.AB, LQ.KQ.ZO.QG).LB();
            pipeMaterial = new IM(LQ.LO.LB, LQ.KQ.ZO.QG).LB();
            primaryTagMaterial = new IM(LQ.LO.LB, LQ.KQ.ZO.QG).LB();
            secondaryTagMaterial = new IM(LQ.LO.LB, LQ.KQ.ZO.QG).LB();
            primaryTagMaterial.NB = new Vector2(0f, -0.1816f);
            secondaryTagMaterial.NB = new Vector2(0.3516f, 0f);
            // 9002 matches the pipes queue set in PrepareScene, so tags, chips and pipes share the
            // highest queue and are drawn after static items (9000) and bases (9001).
            primaryTagMaterial.OB.renderQueue = 9002;
            secondaryTagMaterial.OB.renderQueue = 9002;
            PrepareScene(renderRoot, staticMaterial, baseMaterial, pipeMaterial, winner);
            // The number at the end of each path gives the array slot, for example
            // NAME_TAG_QUARTERS_003 ends up at FC[2].
            DC = PYE.XB(FK.HB(renderRoot, "CONTENT/FINAL/NAME_TAG_FINAL"), primaryTagMaterial, secondaryTagMaterial);
            GC = new []
            {
                OYE.XB(FK.HB(renderRoot, "CONTENT/SEMI/NAME_TAG_SEMI_001"), primaryTagMaterial, secondaryTagMaterial),
                OYE.XB(FK.HB(renderRoot, "CONTENT/SEMI/NAME_TAG_SEMI_002"), primaryTagMaterial, secondaryTagMaterial)
            };
            FC = new []
            {
                LYE.XB(FK.HB(renderRoot, "CONTENT/QUARTERS/NAME_TAG_QUARTERS_001"), primaryTagMaterial, secondaryTagMaterial),
                LYE.XB(FK.HB(renderRoot, "CONTENT/QUARTERS/NAME_TAG_QUARTERS_002"), primaryTagMaterial, secondaryTagMaterial),
                LYE.XB(FK.HB(renderRoot, "CONTENT/QUARTERS/NAME_TAG_QUARTERS_003"), primaryTagMaterial, secondaryTagMaterial),
                LYE.XB(FK.HB(renderRoot, "CONTENT/QUARTERS/NAME_TAG_QUARTERS_004"), primaryTagMaterial, secondaryTagMaterial)
            };
            EC = new []
            {
                SXE.NB(FK.HB(renderRoot, "CONTENT/GROUPS/NAME_TAG_GROUPS_001"), primaryTagMaterial, secondaryTagMaterial),
                SXE.NB(FK.HB(renderRoot, "CONTENT/GROUPS/NAME_TAG_GROUPS_002"), primaryTagMaterial, secondaryTagMaterial),
                SXE.NB(FK.HB(renderRoot, "CONTENT/GROUPS/NAME_TAG_GROUPS_003"), primaryTagMaterial, secondaryTagMaterial),
                SXE.NB(FK.HB(renderRoot, "CONTENT/GROUPS/NAME_TAG_GROUPS_004"), primaryTagMaterial, secondaryTagMaterial),
                SXE.NB(FK.HB(renderRoot, "CONTENT/GROUPS/NAME_TAG_GROUPS_005"), primaryTagMaterial, secondaryTagMaterial),
                SXE.NB(FK.HB(renderRoot, "CONTENT/GROUPS/NAME_TAG_GROUPS_006"), primaryTagMaterial, secondaryTagMaterial),
                SXE.NB(FK.HB(renderRoot, "CONTENT/GROUPS/NAME_TAG_GROUPS_007"), primaryTagMaterial, secondaryTagMaterial),
                SXE.NB(FK.HB(renderRoot, "CONTENT/GROUPS/NAME_TAG_GROUPS_008"), primaryTagMaterial, secondaryTagMaterial)
            };
        }

        /// <summary>
        /// Configures the loaded scene in a fixed order: render queues, renaming, text removal,
        /// material assignment, layer, and last the winner display. Renaming runs early so that the
        /// name filters below and the constructor's path lookups see the truncated names.
        /// </summary>
        private static void PrepareScene(OD root, HM staticItemsMaterial, HM basesMaterial, HM pipesMaterial, DDC winnerDisplay)
        {
            staticItemsMaterial.OB.renderQueue = 9000;
            basesMaterial.OB.renderQueue = 9001;
            pipesMaterial.OB.renderQueue = 9002;
            var content = FK.HB(root, "CONTENT");
            var staticItems = FK.HB(root, "STATIC_ITEMS");
            var spacedNames = content.TL.GetComponentsInChildren<Transform>().Where(x => x.name.Contains(" "));
            // The pattern removes everything from the first whitespace onward, so
            // "NAME_TAG_GROUPS_001 (1)" becomes "NAME_TAG_GROUPS_001". Two siblings whose names
            // differ only after a space end up with the same name.
            spacedNames.AB(x => x.name = Regex.Replace(x.name, "\\s.*", ""));
            var texts = content.TL.GetComponentsInChildren<MeshRenderer>().Where(x => x.name.StartsWith("TEXT_"));
            // DestroyImmediate removes the TEXT_ renderer components at once instead of at the end
            // of the frame, so the GetComponentsInChildren calls below no longer return them.
            texts.AB(UnityEngine.Object.DestroyImmediate);
            FK.DB(staticItems, staticItemsMaterial, "BACKGROUND");
            FK.DB(staticItems, staticItemsMaterial, "TABLE");
            FK.DB(staticItems, basesMaterial, "BASES_SEMI_TRANSPARENT");
            // Matches only BASE_ renderers under CONTENT; the static bases were handled by the
            // FK.DB call above.
            var bases = content.TL.GetComponentsInChildren<MeshRenderer>().Where(x => x.name.StartsWith("BASE_"));
            bases.AB(x => x.material = basesMaterial.OB);
            FK.DB(staticItems, pipesMaterial, "PIPES");
            var chips = content.TL.GetComponentsInChildren<MeshRenderer>().Where(x => x.name.StartsWith("NAME_TAG_CHIP_"));
            chips.AB(x => x.material = pipesMaterial.OB);
            var renderers = root.TL.GetComponentsInChildren<MeshRenderer>();
            // Runs after every material swap and covers all MeshRenderers under the root,
            // including those in STATIC_ITEMS.
            renderers.AB(x => x.gameObject.layer = KJ.EB(OL.AB));
            var winner = FK.HB(content, "WINNER");
            winnerDisplay.CB = winner;
            // GetComponentsInChildren includes WINNER's own Transform, so WINNER itself is
            // deactivated as well. The array is collected before the loop, so deactivating a
            // parent does not change which children are visited.
            foreach (var child in winner.TL.GetComponentsInChildren<Transform>())
            {
                child.gameObject.SetActive(false);
            }
            winnerDisplay.EB();
            winnerDisplay.DB();
            winner.SM(0f);
            FK.HB(winner, "SPECIAL").SM(0f);
        }

        /// <summary>
        /// Releases the five materials first, then the tag wrappers tier by tier, then the winner
        /// view, and the root last, because the wrappers and the view refer to objects under that
        /// root.
        /// </summary>
        public void Dispose()
        {
            EM.AB(staticMaterial);
            EM.AB(baseMaterial);
            EM.AB(pipeMaterial);
            EM.AB(primaryTagMaterial);
            EM.AB(secondaryTagMaterial);
            IJ.AB(DC);
            EC.AB(x => IJ.AB(x));
            FC.AB(x => IJ.AB(x));
            GC.AB(x => IJ.AB(x));
            IJ.AB(winnerView);
            IJ.AB(renderRoot);
        }

        /// <summary>
        /// Fills all four tiers. The full call order is: IC, groups TB, quarters VB, groups WB,
        /// quarters SB, semis VB, then quarters UB, semis SB and final VB.
        /// </summary>
        public void HC(WYE results)
        {
            KC(results);
            for (int n = 0; n < 4; n++)
            {
                FC[n].UB();
            }
            for (int o = 0; o < 2; o++)
            {
                GC[o].SB();
            }
            DC.VB(results.VB);
        }

        /// <summary>
        /// Covers only the group tier: EC[n] gets results.GC[n] for n from 0 to 7, so results.GC
        /// needs at least eight entries.
        /// </summary>
        public void IC(WYE results)
        {
            for (int n = 0; n < 8; n++)
            {
                EC[n].VB(results.GC[n]);
            }
        }

        /// <summary>
        /// Adds the quarter tier to IC's work, so results.ZB needs at least four entries.
        /// </summary>
        public void JC(WYE results)
        {
            IC(results);
            for (int n = 0; n < 8; n++)
            {
                EC[n].TB();
            }
            for (int o = 0; o < 4; o++)
            {
                FC[o].VB(results.ZB[o]);
            }
        }

        /// <summary>
        /// Adds the semi tier to JC's work, so results.CC needs at least two entries.
        /// </summary>
        public void KC(WYE results)
        {
            JC(results);
            for (int n = 0; n < 8; n++)
            {
                EC[n].WB();
            }
            for (int o = 0; o < 4; o++)
            {
                FC[o].SB();
            }
            for (int p = 0; p < 2; p++)
            {
                GC[p].VB(results.CC[p]);
            }
        }

        /// <summary>
        /// LC, MC and NC each touch two neighbouring tiers: the lower tier gets WB or UB and the
        /// tier above it gets TB. UYE.OC calls LC, RC calls MC, and UYE.NC calls NC.
        /// </summary>
        public void LC()
        {
            EC.AB(x => x.WB());
            FC.AB(x => x.TB());
        }

        public void MC()
        {
            FC.AB(x => x.UB());
            GC.AB(x => x.TB());
        }

        public void NC()
        {
            GC.AB(x => x.UB());
            DC.TB();
        }
    }
}
