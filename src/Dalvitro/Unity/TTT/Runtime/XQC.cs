/*
 * Builds and drives an offscreen scene whose name tags form tiers of 8 group, 4 quarter, 2 semi
 * and 1 final tag, plus a winner display. The constructor creates the scene and five owned
 * materials, prepares the nodes, then wraps each tag with the two shared tag materials. HC, KC, JC
 * and IC apply a HOC state to progressively more tiers, each calling the next smaller stage first.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class XQC : IDisposable {
        private readonly SM backgroundMaterial;
        private readonly SM baseMaterial;
        private readonly SM pipesMaterial;
        private readonly SM tagMaterial;
        private readonly SM tagOffsetMaterial;

        private readonly QD scene;
        private readonly DVB winnerView;

        public XQC(DVB winner) {
            winnerView = winner;
            scene = XQ.SO.LO.QB.BB(default(Vector3?), default(Quaternion?), default(Single?), null, "Specials_OffscreenRender");
            // Four materials use XQ.BP.LB and only the base material uses XQ.BP.AB. All five are
            // owned here and released in Dispose.
            backgroundMaterial = new TM(XQ.BP.LB, XQ.WQ.QP.HG).RB();
            baseMaterial = new TM(XQ.BP.AB, XQ.WQ.QP.HG).RB();
            pipesMaterial = new TM(XQ.BP.LB, XQ.WQ.QP.HG).RB();
            tagMaterial = new TM(XQ.BP.LB, XQ.WQ.QP.HG).RB();
            tagOffsetMaterial = new TM(XQ.BP.LB, XQ.WQ.QP.HG).RB();
            // The tag materials differ only in their ZB offset. Both use render queue 9002, like
            // the pipes, so they draw after the background (9000) and the bases (9001).
            tagMaterial.ZB = new Vector2(0, -0.1816f);
            tagOffsetMaterial.ZB = new Vector2(0.3516f, 0);
            tagMaterial.VB.renderQueue = 9002;
            tagOffsetMaterial.VB.renderQueue = 9002;
            // This must run before the tag lookups below: it cuts content node names at their
            // first whitespace, and the paths below contain none.
            SetupScene(scene, backgroundMaterial, baseMaterial, pipesMaterial, winner);
            DC = MQC.XB(RK.HB(scene, "CONTENT/FINAL/NAME_TAG_FINAL"), tagMaterial, tagOffsetMaterial);
            // The tier sizes built here (2, 4, 8) match the hard-coded loop bounds in HC, IC, JC
            // and KC.
            GC = new[] {
                LQC.XB(RK.HB(scene, "CONTENT/SEMI/NAME_TAG_SEMI_001"), tagMaterial, tagOffsetMaterial),
                LQC.XB(RK.HB(scene, "CONTENT/SEMI/NAME_TAG_SEMI_002"), tagMaterial, tagOffsetMaterial)
            };
            FC = new[] {
                IQC.XB(RK.HB(scene, "CONTENT/QUARTERS/NAME_TAG_QUARTERS_001"), tagMaterial, tagOffsetMaterial),
                IQC.XB(RK.HB(scene, "CONTENT/QUARTERS/NAME_TAG_QUARTERS_002"), tagMaterial, tagOffsetMaterial),
                IQC.XB(RK.HB(scene, "CONTENT/QUARTERS/NAME_TAG_QUARTERS_003"), tagMaterial, tagOffsetMaterial),
                IQC.XB(RK.HB(scene, "CONTENT/QUARTERS/NAME_TAG_QUARTERS_004"), tagMaterial, tagOffsetMaterial)
            };
            EC = new[] {
                TPC.NB(RK.HB(scene, "CONTENT/GROUPS/NAME_TAG_GROUPS_001"), tagMaterial, tagOffsetMaterial),
                TPC.NB(RK.HB(scene, "CONTENT/GROUPS/NAME_TAG_GROUPS_002"), tagMaterial, tagOffsetMaterial),
                TPC.NB(RK.HB(scene, "CONTENT/GROUPS/NAME_TAG_GROUPS_003"), tagMaterial, tagOffsetMaterial),
                TPC.NB(RK.HB(scene, "CONTENT/GROUPS/NAME_TAG_GROUPS_004"), tagMaterial, tagOffsetMaterial),
                TPC.NB(RK.HB(scene, "CONTENT/GROUPS/NAME_TAG_GROUPS_005"), tagMaterial, tagOffsetMaterial),
                TPC.NB(RK.HB(scene, "CONTENT/GROUPS/NAME_TAG_GROUPS_006"), tagMaterial, tagOffsetMaterial),
                TPC.NB(RK.HB(scene, "CONTENT/GROUPS/NAME_TAG_GROUPS_007"), tagMaterial, tagOffsetMaterial),
                TPC.NB(RK.HB(scene, "CONTENT/GROUPS/NAME_TAG_GROUPS_008"), tagMaterial, tagOffsetMaterial)
            };
        }

        private static void SetupScene(QD root, SM background, SM bases, SM pipes, DVB winnerDisplay) {
            background.VB.renderQueue = 9000;
            bases.VB.renderQueue = 9001;
            pipes.VB.renderQueue = 9002;

            var content = RK.HB(root, "CONTENT");

            var staticItems = RK.HB(root, "STATIC_ITEMS");

            // The pattern "\s.*" cuts a name at its first whitespace, so "BASE_01 (1)" becomes
            // "BASE_01". Only nodes under CONTENT are renamed.
            content.LL.GetComponentsInChildren<Transform>().Where(p => p.name.Contains(" ")).AB(p => p.name = Regex.Replace(p.name, "\\s.*", ""));

            // DestroyImmediate removes only the MeshRenderer component of TEXT_ nodes; their
            // GameObjects stay.
            content.LL.GetComponentsInChildren<MeshRenderer>().Where(p => p.name.StartsWith("TEXT_")).AB(p => UnityEngine.Object.DestroyImmediate(p));

            RK.DB(staticItems, background, "BACKGROUND");
            RK.DB(staticItems, background, "TABLE");
            RK.DB(staticItems, bases, "BASES_SEMI_TRANSPARENT");
            content.LL.GetComponentsInChildren<MeshRenderer>().Where(p => p.name.StartsWith("BASE_")).AB(p => p.material = bases.VB);
            RK.DB(staticItems, pipes, "PIPES");
            content.LL.GetComponentsInChildren<MeshRenderer>().Where(p => p.name.StartsWith("NAME_TAG_CHIP_")).AB(p => p.material = pipes.VB);

            // This runs after all material assignments and covers every MeshRenderer under the
            // root, static items included.
            root.LL.GetComponentsInChildren<MeshRenderer>().AB(p => p.gameObject.layer = WJ.EB(BM.AB));

            var winner = RK.HB(content, "WINNER");
            winnerDisplay.CB = winner;

            // GetComponentsInChildren also returns the WINNER node itself, so the whole subtree is
            // inactive before EB and DB run.
            winner.LL.GetComponentsInChildren<Transform>().AB(p => p.gameObject.SetActive(false));
            winnerDisplay.EB();
            winnerDisplay.DB();

            winner.LM(0);
            RK.HB(winner, "SPECIAL").LM(0);
        }

        public HQC DC { get; private set; }
        public TPC[] EC { get; private set; }
        public IQC[] FC { get; private set; }
        public LQC[] GC { get; private set; }

        /// <summary>
        /// Materials are released first, then the tag wrappers and the winner view, and the scene
        /// last.
        /// </summary>
        public void Dispose() {
            PM.AB(backgroundMaterial);
            PM.AB(baseMaterial);
            PM.AB(pipesMaterial);
            PM.AB(tagMaterial);
            PM.AB(tagOffsetMaterial);
            UJ.AB(DC);
            EC.AB(p => UJ.AB(p));
            FC.AB(p => UJ.AB(p));
            GC.AB(p => UJ.AB(p));
            UJ.AB(winnerView);
            UJ.AB(scene);
        }

        /// <summary>
        /// This is the fullest stage: KC, and through it JC and IC, then FC.UB and GC.SB, and
        /// finally state.VB for the final tag.
        /// </summary>
        public void HC(HOC state) {
            KC(state);
            for (var i = 0; i < 4; i++) {
                FC[i].UB();
            }
            for (var i = 0; i < 2; i++) {
                GC[i].SB();
            }
            DC.VB(state.VB);
        }

        /// <summary>
        /// state.GC needs at least eight entries, matched to EC by index.
        /// </summary>
        public void IC(HOC state) {
            for (var i = 0; i < 8; i++) {
                EC[i].VB(state.GC[i]);
            }
        }

        /// <summary>
        /// IC reapplies the group data before each group's TB. state.ZB must hold at least four
        /// entries.
        /// </summary>
        public void JC(HOC state) {
            IC(state);
            for (var i = 0; i < 8; i++) {
                EC[i].TB();
            }
            for (var i = 0; i < 4; i++) {
                FC[i].VB(state.ZB[i]);
            }
        }

        public void KC(HOC state) {
            JC(state);
            for (var i = 0; i < 8; i++) {
                EC[i].WB();
            }
            for (var i = 0; i < 4; i++) {
                FC[i].SB();
            }
            for (var i = 0; i < 2; i++) {
                GC[i].VB(state.CC[i]);
            }
        }

        /// <summary>
        /// LC, MC and NC take no state. Each acts on two adjacent tiers: groups and quarters,
        /// quarters and semis, then semis and final.
        /// </summary>
        public void LC() {
            EC.AB(p => p.WB());
            FC.AB(p => p.TB());
        }

        public void MC() {
            FC.AB(p => p.UB());
            GC.AB(p => p.TB());
        }

        public void NC() {
            GC.AB(p => p.UB());
            DC.TB();
        }
    }
}
