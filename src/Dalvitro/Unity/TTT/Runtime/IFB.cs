/*
 * Builds a table for the given table index. It takes the root of the instantiated "Table" model
 * and sets the render queue of every child renderer's shared material to ABC.KB. It then assigns
 * the table and net materials by child path, puts every child renderer on the layer from BNC.MB,
 * and finally adds an "Occlusion" child. The three materials it creates are kept in fields so that
 * RM can pass each one to PM.AB before the base teardown.
 */
using Dalvitro.Unity.TTT.Runtime.Layer;
using Dalvitro.Unity.TTT.Runtime.Life;
using Dalvitro.Unity.TTT.Runtime.State;
using Lanrimex.Unity.Runtime;
using UnityEngine;
namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// 게임 테이블.
    /// </summary>
    public sealed class IFB : SD
    {
        private SM netMaterial;
        private SM occlusionMaterial;
        private SM tableMaterial;

        /// <summary>
        /// 새 게임 테이블을 생성한다.
        /// </summary>
        public IFB(int tableIndex)
        {
            // 기반 설정.
            base.LL = ((PD)XQ.SO.RO.BB(tableIndex).BB(Vector3.zero, null, null, BNC.MB, "Table", null, null, false)).LL;
            // Changing sharedMaterial.renderQueue changes the material asset itself, so every
            // renderer sharing one of these materials sees the new queue, not only this table.
            Renderer[] renderers = base.LL.GetComponentsInChildren<Renderer>();
            BK.AB(renderers, SetRenderQueue);
            ApplyTableMaterial(tableIndex);
            ApplyNetMaterial(tableIndex);
            // Renderers are fetched again after the materials are applied. The occlusion child is
            // created after this loop, so it is not re-layered here and gets BNC.MB only from its
            // own creation call.
            Renderer[] children = base.LL.GetComponentsInChildren<Renderer>();
            for (int i = 0; i < children.Length; i++)
            {
                children[i].gameObject.layer = WJ.EB(BNC.MB);
            }

            CreateOcclusion(tableIndex);
        }

        protected override void RM()
        {
            PM.AB(netMaterial);
            PM.AB(occlusionMaterial);
            PM.AB(tableMaterial);
            base.RM();
        }

        private void ApplyNetMaterial(int tableIndex)
        {
            netMaterial = new TM(XQ.BP.EB, XQ.WQ.SQ.AB(tableIndex)).RB();
            // The net gets its own queue, ABC.IB, instead of the ABC.KB set on the model's
            // original materials.
            netMaterial.VB.renderQueue = ABC.IB;
            RK.DB(this, netMaterial, "TABLE/NET");
        }

        private void CreateOcclusion(int tableIndex)
        {
            QD occlusion = XQ.SO.RO.DB.BB(new Vector3(0, 0.01f, 0), null, null, BNC.MB, "Occlusion", this, null, false);
            // The occlusion texture is requested at 512 by 512 for this table index.
            occlusionMaterial = new TM(XQ.BP.AB, XQ.WQ.SQ.BB(tableIndex, 512, 512)).RB();
            occlusionMaterial.VB.renderQueue = ABC.LB;
            RK.DB(occlusion, occlusionMaterial);
        }

        private void ApplyTableMaterial(int tableIndex)
        {
            tableMaterial = new TM(XQ.BP.LB, XQ.WQ.SQ.DB(tableIndex)).RB();
            RK.DB(this, tableMaterial, "TABLE/TABLETOP");
            RK.DB(this, tableMaterial, "TABLE/TABLELEGS");
            RK.DB(this, tableMaterial, "TABLE/TABLESURF");
            RK.DB(this, tableMaterial, "TABLE_REFLECTION/TABLELEGS_REF");
            RK.DB(this, tableMaterial, "TABLE_REFLECTION/TABLETOP_REF");
        }

        private static void SetRenderQueue(Renderer renderer)
        {
            renderer.sharedMaterial.renderQueue = ABC.KB;
        }
    }
}
