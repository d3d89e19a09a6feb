/*
 * Builds a sphere primitive with its own material, textured by SG.DB(Color.white) and kept in QE,
 * and passes that material to GD.BB after the base HM has run.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class FGC :
        SD
    {
        private readonly Material QE;

        public FGC(LID a)
        {
            AL = GameObject.CreatePrimitive(PrimitiveType.Sphere);

            Material material = new Material(BF.ZE.JB);
            material.mainTexture = SG.DB(Color.white);
            QE = material;
            AL.renderer.sharedMaterial = QE;

            JL = a;
            IL = "WitnessBall";
            EL = Dalvitro.Unity.TTT.Runtime.BM.AB;
            NL = new Vector3(0.12f, 0.12f, 0.12f);
        }

        protected override void HM()
        {
            base.HM();

            GD.BB(QE);
        }
    }
}
