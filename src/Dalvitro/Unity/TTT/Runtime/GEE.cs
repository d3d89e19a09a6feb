/*
 * Round state that builds an LAB through NR.OL from GE.BM, both LR sides, their QB values and UR,
 * VR and TR, and registers it with IJ. Entering also runs SIB.BB and YO with a new KMB.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class GEE : VCE
    {
        public GEE(MFE owner) : base(owner) { }

        protected override void PN() => IJ.BB<LAB>(NR.OL(GE.BM, (DY) LR.WN, (DY) LR.XN, LR.WN.QB.DB, LR.XN.QB.BB, UR, VR, TR), this);

        protected override void KN()
        {
            base.KN();
            HJB.EJB.SIB.BB();
            YO(new KMB());
        }
    }
}
