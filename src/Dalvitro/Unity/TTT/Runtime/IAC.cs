/*
 * Builds a table prop for a given tableType. It instantiates the prefab and an occlusion plane on
 * layer HMC.MB, forces a render queue on the prefab's materials, then loads materials and assigns
 * them by child path. Only types 0 and 6 get per-part table materials, while the occlusion plane
 * and the net are set for every type. HM releases the four loaded materials.
 */
using Dalvitro.Unity.TTT;
using UnityEngine;
using Dalvitro.Unity.TTT.DTO;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class IAC : SD
	{
		#region Fields

        readonly SM toopTopMaterial;
        readonly SM netMaterial;
        readonly SM defaultMaterial;
        readonly SM tableMaterial;
        #endregion

		#region Construction

		public IAC(int tableType) 
		{
			// Create root Prefab.
			AL = XQ.UO.TO.AB(tableType).BB(
				Vector3.zero, null, null, HMC.MB, "Table", null, null, false).AL;

			// Add occlusion plane.
			QD occlisonPlane = XQ.UO.TO.CB.BB(
				new Vector3(0f, 0.01f, 0f), null, null, HMC.MB, "Occlusion", this, null, false);

			// Set render queue.
			BK.AB<Renderer>(AL.GetComponentsInChildren<Renderer>(), SetRenderQueue);

			// Load materials.
            this.tableMaterial = new TM(XQ.EP.LB, XQ.WQ.SQ.DB(tableType), null).RB();
			this.defaultMaterial = new TM(XQ.EP.AB, XQ.WQ.SQ.CB(tableType), null).RB();
            // These queues are set after the earlier SetRenderQueue pass, so the default and net
            // materials keep their own values, GAC.LB and GAC.IB.
            this.defaultMaterial.VB.renderQueue = GAC.LB;

			// Apply it
			if (tableType == 0)
			{
                // Only type 0 loads a separate top material; for any other type this field stays
                // null.
                this.toopTopMaterial = new TM(XQ.EP.LB, XQ.WQ.SQ.EB(0), null).RB();

				RK.DB(this, this.tableMaterial, "TABLE_TOP");
				RK.DB(this, this.tableMaterial, "ROTATOR/TABLE_TOP_FOLDING_SIDE");
				RK.DB(this, this.toopTopMaterial, "ROTATOR");
				RK.DB(this, this.toopTopMaterial, "TABLE_STATIC");
				RK.DB(this, this.toopTopMaterial, "LEGS_CONSTRAINED");
			}
			else if (tableType == 6)
			{
				RK.DB(this, this.tableMaterial, "TABLE_FOLDED");
				RK.DB(this, this.tableMaterial, "TABLELEGS");
				RK.DB(this, this.tableMaterial, "TABLETOP");
			}

			// Apply it
			RK.DB(occlisonPlane, this.defaultMaterial);

			// Create net material.
			this.netMaterial = new TM(XQ.EP.EB, XQ.WQ.SQ.AB(tableType), null).RB();
            this.netMaterial.VB.renderQueue = GAC.IB;

			// Apply to net.
			RK.DB(this, this.netMaterial, "NET");
            // Just to make sure!
            foreach (Renderer renderer in AL.GetComponentsInChildren<Renderer>())
            {
                // Puts the object of every renderer under the root onto the HMC.MB layer used for
                // the root, whatever layer the prefab gave it.
                renderer.gameObject.layer = WJ.EB(HMC.MB);
    		}

            // Disable animation at start... otherwise the table would flip up, looks strange.
            if (AL.animation != null)
            {
                AL.animation.playAutomatically = false;
                AL.animation.Stop();
            }
		}
		#endregion

        #region Interaction methods

		public void MS()
        {
            RKD.OKD.AB.BL["FoldDown"].JB(0f, null);
        }

        public void NS()
        {
            RKD.OKD.AB.BL["FoldUp"].JB(0f, null);
        }

		protected override void HM()
		{
			// Material
            PM.AB<SM>(this.tableMaterial);
            PM.AB<SM>(this.toopTopMaterial);
            PM.AB<SM>(this.defaultMaterial);
			PM.AB<SM>(this.netMaterial);
		}

        #endregion

        private static void SetRenderQueue(Renderer renderer)
		{
            // Writes to sharedMaterial, so the queue applies to the material asset and to every
            // other renderer sharing it, not to a per-renderer copy.
            renderer.sharedMaterial.renderQueue = GAC.KB;
        }
	}
}
