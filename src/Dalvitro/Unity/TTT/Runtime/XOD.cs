/*
 * Builds the Environment_DTTC scene, choosing the table and net textures from the variant in
 * NGD.NC(6). It assigns wall, floor, barrier, net, table and scorer materials to named nodes, with
 * the wall material also covering the beams and both light groups. UC, VC and WC keep the five
 * stored materials in step. VC and WC swap shaders, then restore the floor colour DIC.YC(0.95f)
 * and the render queues.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
  public sealed class XOD : DIC
  {
    private HM wallsMaterial;
    private HM floorMaterial;
    private HM tableMaterial;
    private HM barrierMaterial;
    private HM netMaterial;

    protected override OD TC()
    {
      NGD settings = NGD.NC(6);
      int tableVariant = settings.get_HD();
      OD environment = LQ.CO.SN.get_GB().BB((UnityEngine.Vector3? ) null, new UnityEngine.Quaternion?(), new float?(), (KJ) null, "Environment_DTTC", (OD) null, new UnityEngine.Vector3?(), false);
      this.wallsMaterial = BD(LQ.LO.get_LB(), LQ.KQ.KP.GP.get_FB());
      this.floorMaterial = BD(LQ.LO.get_BB(), LQ.KQ.KP.GP.get_EB());
      this.tableMaterial = BD(LQ.LO.get_LB(), LQ.KQ.FQ.DB(tableVariant));
      this.barrierMaterial = BD(LQ.LO.get_LB(), LQ.KQ.KP.get_CB());
      this.netMaterial = BD(LQ.LO.get_AB(), LQ.KQ.FQ.AB(tableVariant));
      // scorerMaterial stays local, so the later property and shader updates never touch it.
      HM scorerMaterial = BD(LQ.LO.get_LB(), LQ.KQ.CQ.get_CB());
      // Queues are set before the materials are assigned, and again after every shader swap, since
      // VC and WC call ApplyRenderQueues last.
      this.ApplyRenderQueues();
      FK.HB(environment, "DRESSING/SCORERS_OCCLUSION").RM(0.0f);
      FK.HB(environment, "DRESSING/TABLES_OCCLUSION").RM(0.0f);
      FK.DB(environment, this.wallsMaterial, "BEAM_MAIN");
      FK.DB(environment, this.wallsMaterial, "BEAM_SECONDARY");
      FK.DB(environment, this.floorMaterial, "FLOOR");
      FK.DB(environment, this.wallsMaterial, "LIGHTSLOWER");
      FK.DB(environment, this.wallsMaterial, "LIGHTSUPPER");
      FK.DB(environment, this.wallsMaterial, "WALLS");
      FK.DB(environment, this.barrierMaterial, "DRESSING/BARRIERS");
      FK.DB(environment, this.netMaterial, "DRESSING/NETS");
      FK.DB(environment, scorerMaterial, "DRESSING/SCORERS");
      FK.DB(environment, this.tableMaterial, "DRESSING/TABLES");
      FK.DB(environment, this.barrierMaterial, "DRESSING/BARRIERS_REFLECTION");
      FK.DB(environment, scorerMaterial, "DRESSING/SCORERS_REFLECTION");
      FK.DB(environment, this.tableMaterial, "DRESSING/TABLES_REFLECTION");
      this.EB = TR.get_JB().BB();
      this.floorMaterial.QB("_Color", DIC.YC(0.95f));
      return environment;
    }

    protected override void UC(string propertyName, float value)
    {
      base.UC(propertyName, value);
      this.barrierMaterial.OB.SetFloat(propertyName, value);
      this.floorMaterial.OB.SetFloat(propertyName, value);
      this.tableMaterial.OB.SetFloat(propertyName, value);
      this.wallsMaterial.OB.SetFloat(propertyName, value);
      this.netMaterial.OB.SetFloat(propertyName, value);
    }

    protected override void VC()
    {
      base.VC();
      this.barrierMaterial.OB.shader = LQ.LO.get_NB();
      // The floor takes GB and the net FB while the others take NB; WC puts back the shaders TC
      // created each material with.
      this.floorMaterial.OB.shader = LQ.LO.get_GB();
      this.tableMaterial.OB.shader = LQ.LO.get_NB();
      this.wallsMaterial.OB.shader = LQ.LO.get_NB();
      this.netMaterial.OB.shader = LQ.LO.get_FB();
      this.floorMaterial.QB("_Color", DIC.YC(0.95f));
      this.ApplyRenderQueues();
    }

    protected override void WC()
    {
      base.WC();
      this.barrierMaterial.OB.shader = LQ.LO.get_LB();
      this.floorMaterial.OB.shader = LQ.LO.get_BB();
      this.tableMaterial.OB.shader = LQ.LO.get_LB();
      this.wallsMaterial.OB.shader = LQ.LO.get_LB();
      this.netMaterial.OB.shader = LQ.LO.get_AB();
      this.floorMaterial.QB("_Color", DIC.YC(0.95f));
      this.ApplyRenderQueues();
    }

    private void ApplyRenderQueues()
    {
      // Only walls and floor get explicit queues here, 2000 and QJC.EB.
      this.wallsMaterial.OB.renderQueue = 2000;
      this.floorMaterial.OB.renderQueue = QJC.EB;
    }
  }
}
