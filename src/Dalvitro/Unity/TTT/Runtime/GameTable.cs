/*
 * Builds the table scene object for a given variant, together with the materials it renders with.
 * The XYC constructor instantiates the table prefab under BNC.MB and sets the render queue on
 * every child renderer's shared material. It then creates top, legs, net and occlusion materials
 * from the variant, assigns them through RK.DB, moves the table renderers to one layer, and adds
 * an occlusion object. RM hands each created material to PM.AB before the base teardown. YYC and
 * ZYC are empty GYB subclasses.
 */
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class XYC : SD
    {
        private readonly SM legsMaterial;
        private readonly SM netMaterial;
        private readonly SM occlusionMaterial;
        private readonly SM topMaterial;

        public XYC(int variant)
            : base() {
            HN tablePrefab = XQ.SO.RO.BB(variant);
            this.LL = ((PD) tablePrefab.BB(new Vector3?(Vector3.zero), null, null, BNC.MB, "Table", (QD) null, null, false)).LL;
            BK.AB<Renderer>(this.LL.GetComponentsInChildren<Renderer>(), renderer => renderer.sharedMaterial.renderQueue = ABC.KB);
            this.topMaterial = (SM) new TM(XQ.BP.LB, XQ.WQ.SQ.DB(variant)).RB();
            RK.DB((SD) this, this.topMaterial, "TABLETOP");
            // Variants above 1 reuse the top material for the legs. For them legsMaterial stays
            // null, and that null is still passed to PM.AB in RM.
            if (variant > 1) {
                RK.DB((SD) this, this.topMaterial, "TABLELEGS");
            }
            else {
                this.legsMaterial = (SM) new TM(XQ.BP.LB, XQ.WQ.SQ.EB(variant)).RB();
                RK.DB((SD) this, this.legsMaterial, "TABLELEGS");
            }
            this.netMaterial = (SM) new TM(XQ.BP.EB, XQ.WQ.SQ.AB(variant)).RB();
            this.netMaterial.VB.renderQueue = ABC.IB;
            RK.DB((SD) this, this.netMaterial, "NET");
            foreach (Renderer componentsInChild in this.LL.GetComponentsInChildren<Renderer>())
                componentsInChild.gameObject.layer = WJ.EB(BNC.MB);
            HN occlusionPrefab = XQ.SO.RO.CB;
            QD occlusion = occlusionPrefab.BB(new Vector3?(new Vector3(0.0f, 0.01f, 0.0f)), null, null, BNC.MB, "Occlusion", (QD) this, null, false);
            this.occlusionMaterial = (SM) new TM(XQ.BP.AB, XQ.WQ.SQ.BB(variant, 256, 256)).RB();
            this.occlusionMaterial.VB.renderQueue = ABC.LB;
            RK.DB(occlusion, this.occlusionMaterial);
        }

        protected override void RM() {
            PM.AB<SM>(this.netMaterial);
            PM.AB<SM>(this.legsMaterial);
            PM.AB<SM>(this.occlusionMaterial);
            PM.AB<SM>(this.topMaterial);
            base.RM();
        }
    }
    public sealed class YYC : GYB, JL
    {
        public YYC() {
        }
    }
    public sealed class ZYC : GYB, JL
    {
        public ZYC() {
        }
    }
}
