/*
 * Builds a table whose model comes from tableIndex, but whose table and occlusion textures come
 * from a separate materialIndex, so one model can carry another index's look. There is no net
 * here. Only the top and legs get the table material, addressed by bare child names rather than a
 * "TABLE/" path, and the occlusion uses the CB model at 256 by 256.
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
    public sealed class JFB : SD
    {
        private readonly SM tableMaterial;
        private readonly SM occlusionMaterial;

        public JFB(int tableIndex, int materialIndex)
        {
            base.LL = ((PD)XQ.SO.RO.BB(tableIndex).BB(Vector3.zero, null, null, BNC.MB, "Table", null, null, false)).LL;
            Renderer[] renderers = base.LL.GetComponentsInChildren<Renderer>();
            BK.AB(renderers, SetRenderQueue);

            tableMaterial = new TM(XQ.BP.LB, XQ.WQ.SQ.DB(materialIndex)).RB();
            RK.DB(this, tableMaterial, "TABLETOP");
            RK.DB(this, tableMaterial, "TABLELEGS");
            // The layer loop runs before the occlusion child is created, so that child is not
            // re-layered here.
            Renderer[] children = base.LL.GetComponentsInChildren<Renderer>();
            for (int i = 0; i < children.Length; i++)
            {
                children[i].gameObject.layer = WJ.EB(BNC.MB);
            }
            
            QD occlusion = XQ.SO.RO.CB.BB(new Vector3(0, 0.01f, 0), null, null, BNC.MB, "Occlusion", this, null, false);
            occlusionMaterial = new TM(XQ.BP.AB, XQ.WQ.SQ.BB(materialIndex, 256, 256)).RB();
            occlusionMaterial.VB.renderQueue = ABC.LB;
            RK.DB(occlusion, occlusionMaterial);
        }

        protected override void RM()
        {
            PM.AB(occlusionMaterial);
            PM.AB(tableMaterial);
            base.RM();
        }

        private static void SetRenderQueue(Renderer renderer)
        {
            renderer.sharedMaterial.renderQueue = ABC.KB;
        }
    }
}
