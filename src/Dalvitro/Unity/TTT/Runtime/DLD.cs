/*
 * Builds a tournament-hall environment from "Environment_DTTC" and picks its table and net
 * textures from the style returned by PCD.FC(6).get_YC(). KC creates five stored materials plus a
 * local scorer material and assigns them to named children. LC forwards a named float to the five
 * stored materials. MC and NC swap their shaders, and NC puts back the shaders used in KC. Unlike
 * the studio environment, it creates no reflected objects.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class DLD : QYB
    {
        private QM beamMaterial;

        private QM floorMaterial;

        private QM tableMaterial;

        private QM barrierMaterial; 

        private QM netMaterial; 

        public DLD()
        {
        }

        protected override QD KC()
        {
            PCD settings = PCD.FC(6);
            // The same style index selects both the table texture and the net texture.
            int tableStyle = settings.get_YC();
            QD environment = VQ.SO.MO.get_GB().BB(null, null, null, null, "Environment_DTTC");
            beamMaterial = RC(VQ.CP.get_KB(), VQ.UQ.ZP.XP.get_FB());
            floorMaterial = RC(VQ.CP.get_AB(), VQ.UQ.ZP.XP.get_EB());
            tableMaterial = RC(VQ.CP.get_KB(), VQ.UQ.QQ.DB(tableStyle));
            barrierMaterial = RC(VQ.CP.get_KB(), VQ.UQ.ZP.get_CB());
            netMaterial = RC(VQ.CP.get_AB(), VQ.UQ.QQ.AB(tableStyle));
            // The scorer material stays local, so LC, MC and NC never change it.
            QM scorerMaterial = RC(VQ.CP.get_KB(), VQ.UQ.OQ.get_CB());
            // The beam material goes to 2000 and the floor to DAC.EB. Any later change to the beam
            // material also reaches the lights and walls, which share it.
            beamMaterial.VB.renderQueue = 2000;
            floorMaterial.VB.renderQueue = DAC.EB;
            // Both occlusion children get AM(0f) before materials are assigned.
            PK.HB(environment, "DRESSING/SCORERS_OCCLUSION").AM(0f);
            PK.HB(environment, "DRESSING/TABLES_OCCLUSION").AM(0f);
            PK.DB(environment, beamMaterial, "BEAM_MAIN");
            PK.DB(environment, beamMaterial, "BEAM_SECONDARY");
            PK.DB(environment, floorMaterial, "FLOOR");
            PK.DB(environment, beamMaterial, "LIGHTSLOWER");
            PK.DB(environment, beamMaterial, "LIGHTSUPPER");
            PK.DB(environment, beamMaterial, "WALLS");
            PK.DB(environment, barrierMaterial, "DRESSING/BARRIERS");
            PK.DB(environment, netMaterial, "DRESSING/NETS");
            PK.DB(environment, scorerMaterial, "DRESSING/SCORERS");
            PK.DB(environment, tableMaterial, "DRESSING/TABLES");
            // The reflection children reuse the barrier, scorer and table materials of the real
            // objects.
            PK.DB(environment, barrierMaterial, "DRESSING/BARRIERS_REFLECTION");
            PK.DB(environment, scorerMaterial, "DRESSING/SCORERS_REFLECTION");
            PK.DB(environment, tableMaterial, "DRESSING/TABLES_REFLECTION");
            // The studio environment assigns CS.get_JB().CB() here, but this one uses BB().
            EB = CS.get_JB().BB();
            return environment;
        }

        protected override void LC(string name, float value)
        {
            base.LC(name, value);
            barrierMaterial.VB.SetFloat(name, value);
            floorMaterial.VB.SetFloat(name, value);
            tableMaterial.VB.SetFloat(name, value);
            beamMaterial.VB.SetFloat(name, value);
            netMaterial.VB.SetFloat(name, value);
        }

        protected override void MC()
        {
            base.MC();
            barrierMaterial.VB.shader = VQ.CP.get_MB();
            floorMaterial.VB.shader = VQ.CP.get_FB();
            tableMaterial.VB.shader = VQ.CP.get_MB();
            beamMaterial.VB.shader = VQ.CP.get_MB();
            netMaterial.VB.shader = VQ.CP.get_FB();
        }

        protected override void NC()
        {
            base.NC();
            barrierMaterial.VB.shader = VQ.CP.get_KB();
            floorMaterial.VB.shader = VQ.CP.get_AB();
            tableMaterial.VB.shader = VQ.CP.get_KB();
            beamMaterial.VB.shader = VQ.CP.get_KB();
            netMaterial.VB.shader = VQ.CP.get_AB();
        }
    }
}
