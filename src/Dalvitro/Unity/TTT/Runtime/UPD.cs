/*
 * Wraps a new GameObject, setting AM to "Camera" and BM to the given parent. ZY and AZ turn its
 * SmoothLookAt on and off, and BZ passes a VQC to QJ.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class UPD : XL
    {
        public UPD(OD parent) : base(new UnityEngine.GameObject())
        {
            AM = "Camera";
            BM = parent;
        }

        // ####################################################################

        public void ZY()
        {
            TL.GetComponent<Dalvitro.Unity.Behaviours.CameraControl.SmoothLookAt>().enabled = true;
        }

        public void AZ()
        {
            TL.GetComponent<Dalvitro.Unity.Behaviours.CameraControl.SmoothLookAt>().enabled = false;
        }

        public VQC BZ(EMD trophy, float zoomSpeed)
        {
            VQC zs = TL.GetComponent<VQC>();
            // An existing VQC is reused, so repeated BZ calls never add a second one.
            if (zs == null) zs = TL.AddComponent<VQC>();
            zs.QJ(trophy, zoomSpeed);
            return zs;
        }
    }
}
