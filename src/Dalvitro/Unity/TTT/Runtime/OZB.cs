/*
 * Arts-centre arena whose floor and wall materials are registered through VC, so the base releases
 * them; both materials receive the fade multiplier and swap shaders around fades.
 */
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class OZB : NZB
	{
		private SM wallMaterial;
		private SM floorMaterial;
		protected override QD NC()
		{
			var arena = XQ.SO.MO.AB.BB(null, null, null, null, "Environment_ArtsCentre", null, null, false);
			var floorShader = XQ.BP.BB;
			floorMaterial = VC(floorShader, XQ.WQ.AQ.RP.EB);
			wallMaterial = VC(XQ.BP.LB, XQ.WQ.AQ.RP.FB);
			// Queue 2000 for the walls and 2002 for the floor make Unity draw the floor after the
			// walls.
			wallMaterial.VB.renderQueue = 2000;
			floorMaterial.VB.renderQueue = ABC.EB;
			floorMaterial.VB.renderQueue = 2002;
			RK.DB(arena, wallMaterial, "WALLS_artsCentre");
			RK.DB(arena, floorMaterial, "FLOOR_artsCentre");
			RK.DB(arena, wallMaterial, "UNDERFLOOR_artsCentre");
			// EB must be set here because the base constructor starts it right after NC returns.
			EB = ES.JB.CB();
			floorMaterial.BC("_Color", NZB.SC(0.85f));
			return arena;
		}
		protected override void OC(string property, float value)
		{
			base.OC(property, value);
			floorMaterial.VB.SetFloat(property, value);
			wallMaterial.VB.SetFloat(property, value);
		}
		protected override void PC()
		{
			base.PC();
			// Swaps shaders when a fade leaves 1; QC restores the BB and LB shaders, and both
			// reapply the floor colour.
			floorMaterial.VB.shader = XQ.BP.GB;
			wallMaterial.VB.shader = XQ.BP.NB;
			floorMaterial.BC("_Color", NZB.SC(0.85f));
		}
		protected override void QC()
		{
			base.QC();
			floorMaterial.VB.shader = XQ.BP.BB;
			wallMaterial.VB.shader = XQ.BP.LB;
			floorMaterial.BC("_Color", NZB.SC(0.85f));
		}
	}
}
