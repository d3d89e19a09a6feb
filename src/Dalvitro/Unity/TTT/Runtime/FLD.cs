/*
 * Builds the DgOne environment. LC loads the scene, creates the materials and binds them to named
 * children and their _REFLECTION twins, then hides the occlusion and glass-table objects. MC, NC
 * and OC keep the six stored materials in step with the base class, switching between two shader
 * sets and re-applying the floor's 0.85 alpha each time. ID switches the dressing to the
 * glass-table variant, reading the scene from BB.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    using UnityEngine;

    public sealed class FLD : TYB {
        /// <summary>
        /// Floor transparency. It is applied through _Color in LC and OC and through _Alpha in NC,
        /// matching the floor shader each of them installs.
        /// </summary>
        private const System.Single FloorAlpha = 0.85f;

        private SM wallsMaterial;

        private SM floorMaterial;

        private SM ceilingMaterial;

        private SM tableMaterial;

        private SM barriersMaterial;

        private SM netsMaterial;

        protected override QD LC()
        {
            // SCD.FC(5) supplies YC. That one index picks both the table and the net materials.
            var shape = SCD.FC(5);
            var dressingMaterialIndex = shape.YC;
            var scene = XQ.UO.OO.FB.BB(null, null, null, null, "Environment_DgOne", null, null, false);
            this.wallsMaterial = this.TC(XQ.EP.LB, XQ.WQ.BQ.YP.IB);
            this.floorMaterial = this.TC(XQ.EP.BB, XQ.WQ.BQ.YP.GB);
            this.ceilingMaterial = this.TC(XQ.EP.LB, XQ.WQ.BQ.YP.HB);
            this.tableMaterial = this.TC(XQ.EP.LB, XQ.WQ.SQ.DB(dressingMaterialIndex));
            this.barriersMaterial = this.TC(XQ.EP.LB, XQ.WQ.BQ.CB);
            this.netsMaterial = this.TC(XQ.EP.AB, XQ.WQ.SQ.AB(dressingMaterialIndex));
            // The scorer material is only a local, so MC, NC and OC leave it unchanged.
            var scorerMaterial = this.TC(XQ.EP.LB, XQ.WQ.QQ.CB);
            #region Dressing
            RK.HB(scene, "DRESSING/SCORERS_OCCLUSION").AM(0f);
            RK.HB(scene, "DRESSING/TABLES_OCCLUSION").AM(0f);
            // Ceiling at 1999 draws before walls at 2000 in Unity's lower-first queue order. The
            // floor takes GAC.EB.
            this.wallsMaterial.VB.renderQueue = 2000;
            this.floorMaterial.VB.renderQueue = GAC.EB;
            this.ceilingMaterial.VB.renderQueue = 1999;
            RK.DB(scene, this.ceilingMaterial, "CEILING");
            RK.DB(scene, this.floorMaterial, "FLOOR");
            RK.DB(scene, this.wallsMaterial, "WALLS");
            RK.DB(scene, this.barriersMaterial, "DRESSING/BARRIERS");
            RK.DB(scene, this.netsMaterial, "DRESSING/NETS");
            RK.DB(scene, scorerMaterial, "DRESSING/SCORERS");
            // tableMaterial covers legs, tops and both of their reflections, so one change in MC,
            // NC or OC reaches all four.
            RK.DB(scene, this.tableMaterial, "DRESSING/TABLELEGS");
            RK.DB(scene, this.tableMaterial, "DRESSING/TABLETOPS");
            RK.DB(scene, this.ceilingMaterial, "CEILING_REFLECTION");
            RK.DB(scene, this.wallsMaterial, "WALLS_REFLECTION");
            RK.DB(scene, this.barriersMaterial, "DRESSING/BARRIERS_REFLECTION");
            RK.DB(scene, scorerMaterial, "DRESSING/SCORERS_REFLECTION");
            RK.DB(scene, this.tableMaterial, "DRESSING/TABLELEGS_REFLECTION");
            RK.DB(scene, this.tableMaterial, "DRESSING/TABLETOPS_REFLECTION");
            // The glass-table pieces get their materials now but are hidden below; ID reveals them
            // later.
            RK.DB(scene, this.wallsMaterial, "GLASSTABLE_CURTAINS");
            RK.DB(scene, this.wallsMaterial, "GLASSTABLE_CURTAINS_REFLECTION");
            RK.DB(scene, this.barriersMaterial, "DRESSING/GLASSTABLE_BARRIERS");
            RK.DB(scene, this.barriersMaterial, "DRESSING/GLASSTABLE_BARRIERS_REFLECTION");
            #endregion
            RK.HB(scene, "GLASSTABLE_CURTAINS").AM(0f);
            RK.HB(scene, "GLASSTABLE_CURTAINS_REFLECTION").AM(0f);
            RK.HB(scene, "DRESSING/GLASSTABLE_BARRIERS").AM(0f);
            RK.HB(scene, "DRESSING/GLASSTABLE_BARRIERS_REFLECTION").AM(0f);
            this.EB = ES.JB.BB();
            // Applies TYB.QC(0.85) as _Color. OC repeats the same call after restoring the floor
            // shader.
            this.floorMaterial.BC("_Color", TYB.QC(FloorAlpha));
            return scene;
        }

        protected override void MC(System.String query, System.Single value)
        {
            base.MC(query, value);
            barriersMaterial.VB.SetFloat(query, value);
            this.ceilingMaterial.VB.SetFloat(query, value);
            floorMaterial.VB.SetFloat(query, value);
            tableMaterial.VB.SetFloat(query, value);
            this.wallsMaterial.VB.SetFloat(query, value);
            netsMaterial.VB.SetFloat(query, value);
        }

        protected override void NC()
        {
            base.NC();
            barriersMaterial.VB.shader = XQ.EP.NB;
            this.ceilingMaterial.VB.shader = XQ.EP.NB;
            floorMaterial.VB.shader = XQ.EP.GB;
            tableMaterial.VB.shader = XQ.EP.NB;
            this.wallsMaterial.VB.shader = XQ.EP.NB;
            netsMaterial.VB.shader = XQ.EP.FB;
            // The floor shader installed here gets the alpha as a plain _Alpha float instead of
            // through _Color.
            floorMaterial.CC("_Alpha", FloorAlpha);
        }

        protected override void OC()
        {
            base.OC();
            barriersMaterial.VB.shader = XQ.EP.LB;
            this.ceilingMaterial.VB.shader = XQ.EP.LB;
            floorMaterial.VB.shader = XQ.EP.BB;
            tableMaterial.VB.shader = XQ.EP.LB;
            this.wallsMaterial.VB.shader = XQ.EP.LB;
            netsMaterial.VB.shader = XQ.EP.AB;
            floorMaterial.BC("_Color", TYB.QC(FloorAlpha));
        }

        public void ID()
        {
            // Shows the glass-table set with BM(0f) and hides the regular barriers and their
            // reflections with AM(0f). Nothing in this class reverses it.
            var scene = this.BB;
            RK.HB(scene, "GLASSTABLE_CURTAINS").BM(0f);
            RK.HB(scene, "GLASSTABLE_CURTAINS_REFLECTION").BM(0f);
            RK.HB(scene, "DRESSING/GLASSTABLE_BARRIERS").BM(0f);
            RK.HB(scene, "DRESSING/GLASSTABLE_BARRIERS_REFLECTION").BM(0f);
            RK.HB(scene, "DRESSING/BARRIERS").AM(0f);
            RK.HB(scene, "DRESSING/BARRIERS_REFLECTION").AM(0f);
        }
    }
}
