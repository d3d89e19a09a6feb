/*
 * Builds the "Environment_Garage" environment on the NZB base, and NC assigns three materials to
 * named child paths. OC forwards a named float to all three, and PC and QC swap their shaders,
 * with QC restoring the set NC used.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
  public sealed class HMD : NZB
  {
    private SM floorMaterial;
    private SM planeMaterial;
    private SM wallMaterial;

    public HMD()
    {
    }

    protected override QD NC()
    {
      QD environment = XQ.SO.MO.HB.BB(new global::UnityEngine.Vector3?(), new global::UnityEngine.Quaternion?(), new float?(), (WJ) null, "Environment_Garage", (QD) null, new global::UnityEngine.Vector3?(), false);
      planeMaterial = VC(XQ.BP.AB, XQ.WQ.AQ.YP.HB);
      floorMaterial = VC(XQ.BP.LB, XQ.WQ.AQ.YP.GB);
      wallMaterial = VC(XQ.BP.LB, XQ.WQ.AQ.YP.IB);
      // The floor takes queue ABC.DB here, where AMD and ZLD use ABC.EB.
      floorMaterial.VB.renderQueue = ABC.DB;
      RK.DB(environment, floorMaterial, "FLOOR_garage");
      RK.DB(environment, planeMaterial, "pPlane1");
      RK.DB(environment, wallMaterial, "WALLS_gar");
      // This environment takes ES.JB.AB(), while AMD and ZLD take ES.JB.BB().
      EB = ES.JB.AB();
      return environment;
    }

    protected override void OC(string name, float value)
    {
      base.OC(name, value);
      planeMaterial.VB.SetFloat(name, value);
      floorMaterial.VB.SetFloat(name, value);
      wallMaterial.VB.SetFloat(name, value);
    }

    protected override void PC()
    {
      base.PC();
      planeMaterial.VB.shader = XQ.BP.FB;
      floorMaterial.VB.shader = XQ.BP.NB;
      wallMaterial.VB.shader = XQ.BP.NB;
    }

    protected override void QC()
    {
      base.QC();
      planeMaterial.VB.shader = XQ.BP.AB;
      floorMaterial.VB.shader = XQ.BP.LB;
      wallMaterial.VB.shader = XQ.BP.LB;
    }
  }
}
