using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
  /// <summary>
  /// Garage environment; unlike the arenas it keeps no floor tint between shader swaps.
  /// </summary>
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
      QD environment = XQ.SO.MO.get_HB().BB(new global::UnityEngine.Vector3?(), new global::UnityEngine.Quaternion?(), new float?(), (WJ) null, "Environment_Garage", (QD) null, new global::UnityEngine.Vector3?(), false);
      planeMaterial = VC(XQ.BP.get_AB(), XQ.WQ.AQ.YP.get_HB());
      floorMaterial = VC(XQ.BP.get_LB(), XQ.WQ.AQ.YP.get_GB());
      wallMaterial = VC(XQ.BP.get_LB(), XQ.WQ.AQ.YP.get_IB());
      // The garage floor uses ABC.DB, not the arena floor queue ABC.EB.
      floorMaterial.VB.renderQueue = ABC.DB;
      RK.DB(environment, floorMaterial, "FLOOR_garage");
      RK.DB(environment, planeMaterial, "pPlane1");
      RK.DB(environment, wallMaterial, "WALLS_gar");
      // Takes ES.get_JB().AB() where the arenas take BB().
      EB = ES.get_JB().AB();
      return environment;
    }

    protected override void OC(string name, float value)
    {
      base.OC(name, value);
      planeMaterial.VB.SetFloat(name, value);
      floorMaterial.VB.SetFloat(name, value);
      wallMaterial.VB.SetFloat(name, value);
    }

    /// <summary>
    /// The plane uses a separate shader from the floor and walls in both quality sets.
    /// </summary>
    protected override void PC()
    {
      base.PC();
      planeMaterial.VB.shader = XQ.BP.get_FB();
      floorMaterial.VB.shader = XQ.BP.get_NB();
      wallMaterial.VB.shader = XQ.BP.get_NB();
    }

    protected override void QC()
    {
      base.QC();
      planeMaterial.VB.shader = XQ.BP.get_AB();
      floorMaterial.VB.shader = XQ.BP.get_LB();
      wallMaterial.VB.shader = XQ.BP.get_LB();
    }
  }
}
