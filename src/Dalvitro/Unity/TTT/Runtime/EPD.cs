/*
 * Loads the Environment_Garage object, creates plane, floor and wall materials, assigns each to
 * its named node, and then sets EB. UC passes a float shader property to all three materials. VC
 * and WC swap the shaders between two sets, and WC exactly undoes VC by restoring the shaders TC
 * created the materials with.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
  public sealed class EPD : DIC
  {
    private HM floorMaterial;
    private HM planeMaterial;
    private HM wallsMaterial;

    protected override OD TC()
    {
      OD environment = LQ.CO.SN.get_HB().BB((UnityEngine.Vector3? ) null, new UnityEngine.Quaternion?(), new float?(), (KJ) null, "Environment_Garage", (OD) null, new UnityEngine.Vector3?(), false);
      this.planeMaterial = BD(LQ.LO.get_AB(), LQ.KQ.KP.HP.get_HB());
      this.floorMaterial = BD(LQ.LO.get_LB(), LQ.KQ.KP.HP.get_GB());
      this.wallsMaterial = BD(LQ.LO.get_LB(), LQ.KQ.KP.HP.get_IB());
      this.ApplyRenderQueues();
      FK.DB(environment, this.floorMaterial, "FLOOR_garage");
      FK.DB(environment, this.planeMaterial, "pPlane1");
      FK.DB(environment, this.wallsMaterial, "WALLS_gar");
      this.EB = TR.get_JB().AB();
      return environment;
    }

    protected override void UC(string propertyName, float value)
    {
      base.UC(propertyName, value);
      this.planeMaterial.OB.SetFloat(propertyName, value);
      this.floorMaterial.OB.SetFloat(propertyName, value);
      this.wallsMaterial.OB.SetFloat(propertyName, value);
    }

    protected override void VC()
    {
      base.VC();
      this.planeMaterial.OB.shader = LQ.LO.get_FB();
      this.floorMaterial.OB.shader = LQ.LO.get_NB();
      this.wallsMaterial.OB.shader = LQ.LO.get_NB();
      // Reapplied after each shader swap so the floor's render queue stays at QJC.DB under either
      // shader.
      this.ApplyRenderQueues();
    }

    protected override void WC()
    {
      base.WC();
      this.planeMaterial.OB.shader = LQ.LO.get_AB();
      this.floorMaterial.OB.shader = LQ.LO.get_LB();
      this.wallsMaterial.OB.shader = LQ.LO.get_LB();
      this.ApplyRenderQueues();
    }

    private void ApplyRenderQueues()
    {
      this.floorMaterial.OB.renderQueue = QJC.DB;
    }
  }
}
