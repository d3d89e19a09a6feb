/*
 * Builds the table-tennis table for a table index. The loaded model's shared materials get queue
 * ABC.KB, then the table, clear and net materials are assigned by child path, and then every child
 * renderer gets the BNC.MB layer. It adds no occlusion child. RM passes its three materials to
 * PM.AB before the base teardown.
 */
using Dalvitro.Unity.TTT.Runtime.Layer;
using Dalvitro.Unity.TTT.Runtime.Life;
using Dalvitro.Unity.TTT.Runtime.State;
using Lanrimex.Unity.Runtime;
using UnityEngine;
namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// 탁구대.
    /// </summary>
    public sealed class PFB : SD
    {
        private SM netMaterial;
        private SM tableMaterial;
        private SM clearMaterial;

        /// <summary>
        /// 새 탁구대 객체를 만든다.
        /// </summary>
        public PFB(int tableIndex)
        {
            // 기반 설정.
            base.LL = ((PD)XQ.SO.RO.BB(tableIndex).BB(Vector3.zero, null, null, BNC.MB, "Table", null, null, false)).LL;
            Renderer[] renderers = base.LL.GetComponentsInChildren<Renderer>();
            BK.AB(renderers, SetRenderQueue);
            ApplyTableMaterial(tableIndex);
            ApplyNetMaterial(tableIndex);
            // Fetched after the materials are applied, so the loop covers every child renderer the
            // model holds at this point.
            Renderer[] children = base.LL.GetComponentsInChildren<Renderer>();
            for (int i = 0; i < children.Length; i++)
            {
                children[i].gameObject.layer = WJ.EB(BNC.MB);
            }
        }

        protected override void RM()
        {
            PM.AB(netMaterial);
            PM.AB(tableMaterial);
            PM.AB(clearMaterial);
            base.RM();
        }

        private void ApplyNetMaterial(int tableIndex)
        {
            netMaterial = new TM(XQ.BP.EB, XQ.WQ.SQ.AB(tableIndex)).RB();
            // The net gets ABC.IB instead of the ABC.KB set on the model's original materials.
            netMaterial.VB.renderQueue = ABC.IB;
            RK.DB(this, netMaterial, "TABLE/NET");
        }

        private void ApplyTableMaterial(int tableIndex)
        {
            tableMaterial = new TM(XQ.BP.LB, XQ.WQ.SQ.DB(tableIndex)).RB();
            // clearMaterial uses the XQ.BP.AB shader with the EB texture and covers only the two
            // clear leg parts; no queue is set on it here, unlike the net.
            clearMaterial = new TM(XQ.BP.AB, XQ.WQ.SQ.EB(tableIndex)).RB();
            RK.DB(this, tableMaterial, "TABLE/TABLETOP");
            RK.DB(this, tableMaterial, "TABLE/TABLELEGS");
            RK.DB(this, tableMaterial, "TABLE/GLOBE");
            RK.DB(this, tableMaterial, "TABLE/TABLESURF");
            RK.DB(this, clearMaterial, "TABLE/TABLELEGS_CLEAR");
            RK.DB(this, clearMaterial, "TABLE/TABLELEGS_CLEARSTRIP");
        }

        private static void SetRenderQueue(Renderer renderer)
        {
            renderer.sharedMaterial.renderQueue = ABC.KB;
        }
    }
}
