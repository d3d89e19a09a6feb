/*
 * Builds the night-club environment. NC loads the scene root, creates nine materials from shaders
 * in XQ.BP and entries in XQ.WQ.AQ, sets their render queues and assigns each material to a named
 * object path in the scene. The materials stay in fields so that OC can push any named float to
 * all of them, and PC and QC can switch every shader between two sets. The fields are assigned
 * only in NC, so OC, PC and QC need NC to have run first; before that the fields are null.
 */
using Dalvitro.Unity.Runtime.Environment;
using UnityEngine;
namespace Dalvitro.Unity.TTT.Runtime
{
    using Dalvitro.Unity.Runtime.Environment;
    using Dalvitro.Unity.Runtime.Rendering;
    using Dalvitro.Unity.TTT.DTO;
    using Lanrimex.Unity.Core.Runtime;
    using UnityEngine;
    using Lanrimex.Unity.Data.Runtime.Unity;
    using Lanrimex.Unity.Core.Runtime.Class;
    using Lanrimex.Unity.Core.Runtime.Materials;
    using Lanrimex.Unity.Core.Runtime.Layers;

    public sealed class HND : NZB
    {
        SM ceilingNightFadeMaterial;
        SM ceilingNightMaterial;
        SM centralMaterial;
        SM eastMaterial;
        SM floorMaterial;
        SM floorFarMaterial;
        SM westMaterial;
        SM nettingMaterial;
        QD scene;
        SM glassMaterial;
        public HND()
        {
        }

        /// <summary>
        /// Each of the two NFB arguments gets its own HFB instance, and both are built from the
        /// same AB value.
        /// </summary>
        public override void KC(NFB first, NFB second)
        {
            first.LO(new HFB(this.AB));
            second.LO(new HFB(this.AB));
        }
        protected override QD NC()
        {
            QD root = XQ.SO.MO.IB.BB(default(Vector3?), default(Quaternion?), default(float?), null, "Environment_NightCLub", null, default(Vector3?), false); // The appearance of the scene itself - ie. the pseudo-static stuff, the skybox and the structure
            this.scene = root;
            // Glass is the only material built from XQ.BP.AP.BB. It is also the only one given a
            // _Cube texture and the _RimPower and _ReflMix floats.
            this.glassMaterial = this.VC(XQ.BP.AP.BB, XQ.WQ.AQ.SP.UB);
            this.glassMaterial.VB.SetTexture("_Cube", XQ.ZO.CB);
            this.glassMaterial.CC("_RimPower", 0f);
            this.glassMaterial.CC("_ReflMix", 0.4f);

            this.ceilingNightMaterial = this.VC(XQ.BP.LB, XQ.WQ.AQ.ZP.OB);
            this.ceilingNightFadeMaterial = this.VC(XQ.BP.LB, XQ.WQ.AQ.ZP.PB);
            this.centralMaterial = this.VC(XQ.BP.LB, XQ.WQ.AQ.ZP.QB);
            this.eastMaterial = this.VC(XQ.BP.LB, XQ.WQ.AQ.ZP.RB);
            this.floorMaterial = this.VC(XQ.BP.LB, XQ.WQ.AQ.ZP.SB);
            // Netting is built from the same ZP.SB entry as the floor, but it later gets render
            // queue 2002 rather than the floor's ABC.EB.
            this.nettingMaterial = this.VC(XQ.BP.LB, XQ.WQ.AQ.ZP.SB);
            this.floorFarMaterial = this.VC(XQ.BP.LB, XQ.WQ.AQ.ZP.TB);
            this.westMaterial = this.VC(XQ.BP.CB, XQ.WQ.AQ.ZP.UB);

            // Unity draws lower render queues first, so the two night ceiling materials at 2000
            // are drawn before the central, east, west, netting and glass materials at 2002. The
            // two floor values come from ABC.EB and ABC.DB.
            this.ceilingNightFadeMaterial.VB.renderQueue = 2000;
            this.ceilingNightMaterial.VB.renderQueue = 2000;
            this.floorMaterial.VB.renderQueue = ABC.EB;
            this.floorFarMaterial.VB.renderQueue = ABC.DB;
            this.centralMaterial.VB.renderQueue = 2002;
            this.eastMaterial.VB.renderQueue = 2002;
            this.westMaterial.VB.renderQueue = 2002;
            this.nettingMaterial.VB.renderQueue = 2002;
            this.glassMaterial.VB.renderQueue = 2002;

            // Each call pairs the scene root, a material and a slash-separated path. LAYER_002
            // paths take the floor pieces, and LAYER_003 paths take the central, side, netting and
            // glass pieces.
            RK.DB(this.scene, this.floorMaterial, "LAYER_002/floor");
            RK.DB(this.scene, this.floorFarMaterial, "LAYER_002/floorFar");
            RK.DB(this.scene, this.centralMaterial, "LAYER_003/central");
            RK.DB(this.scene, this.eastMaterial, "LAYER_003/east");
            RK.DB(this.scene, this.westMaterial, "LAYER_003/west");
            RK.DB(this.scene, this.nettingMaterial, "LAYER_003/netting");
            RK.DB(this.scene, this.glassMaterial, "LAYER_003/glass");

            // The three LAYER_001 objects found by path get KM(0f), while the two _NIGHT ceiling
            // paths below receive the night ceiling materials instead.
            RK.HB(this.scene, "LAYER_001/ceiling").KM(0f);
            RK.HB(this.scene, "LAYER_001/centralREFL").KM(0f);
            RK.HB(this.scene, "LAYER_001/eastWallREFL").KM(0f);
            RK.DB(this.scene, this.ceilingNightMaterial, "LAYER_001/ceiling_NIGHT");
            RK.DB(this.scene, this.ceilingNightFadeMaterial, "LAYER_001/ceiling_NIGHTFADE");

            this.EB = ES.JB.BB();

            return root;
        }
        /// <summary>
        /// Forwards one named float to the base class and then to each of the nine materials. A new
        /// material field must be added here as well as in PC and QC, or it will fall out of step
        /// with the others.
        /// </summary>
        protected override void OC(string name, float value)
        {
            base.OC(name, value);
            this.ceilingNightFadeMaterial.VB.SetFloat(name, value);
            this.ceilingNightMaterial.VB.SetFloat(name, value);
            this.centralMaterial.VB.SetFloat(name, value);
            this.eastMaterial.VB.SetFloat(name, value);
            this.floorMaterial.VB.SetFloat(name, value);
            this.floorFarMaterial.VB.SetFloat(name, value);
            this.westMaterial.VB.SetFloat(name, value);
            this.nettingMaterial.VB.SetFloat(name, value);
            this.glassMaterial.VB.SetFloat(name, value);
        }
        protected override void PC()
        {
            base.PC();
            // Switches all eight structure materials to XQ.BP.NB and glass to XQ.BP.FB; QC
            // switches them back.
            this.ceilingNightFadeMaterial.VB.shader = XQ.BP.NB;
            this.ceilingNightMaterial.VB.shader = XQ.BP.NB;
            this.centralMaterial.VB.shader = XQ.BP.NB;
            this.eastMaterial.VB.shader = XQ.BP.NB;
            this.floorMaterial.VB.shader = XQ.BP.NB;
            this.floorFarMaterial.VB.shader = XQ.BP.NB;
            this.westMaterial.VB.shader = XQ.BP.NB;
            this.nettingMaterial.VB.shader = XQ.BP.NB;
            this.glassMaterial.VB.shader = XQ.BP.FB;
        }
        /// <summary>
        /// The other lighting mode: LB for the structure, CB for the west wall, AB for glass. These
        /// are the same shaders the materials were created with in NC.
        /// </summary>
        protected override void QC()
        {
            base.QC();
            this.ceilingNightFadeMaterial.VB.shader = XQ.BP.LB;
            this.ceilingNightMaterial.VB.shader = XQ.BP.LB;
            this.centralMaterial.VB.shader = XQ.BP.LB;
            this.eastMaterial.VB.shader = XQ.BP.LB;
            this.floorMaterial.VB.shader = XQ.BP.LB;
            this.floorFarMaterial.VB.shader = XQ.BP.LB;
            this.westMaterial.VB.shader = XQ.BP.CB;
            this.nettingMaterial.VB.shader = XQ.BP.LB;
            this.glassMaterial.VB.shader = XQ.BP.AB;
        }
    }
}
