/*
 * Builds the Environment_DgOne scene and assigns wall, floor, ceiling, table, barrier, net and
 * scorer materials to named nodes. Several of them go on both a main node and its _REFLECTION
 * twin, so one material change affects both. The table and net textures follow the variant read
 * from NGD.NC(5). TC leaves the glass-table curtains and barriers after RM(0), and RD swaps that
 * state with the ordinary barriers. UC, VC and WC keep the six stored materials in step.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
  public sealed class WOD : DIC
  {
    private HM wallsMaterial;
    private HM floorMaterial;
    private HM ceilingMaterial;
    private HM tableMaterial;
    private HM barrierMaterial;
    private HM netMaterial;

    protected override OD TC()
    {
      NGD settings = NGD.NC(5);
      int tableVariant = settings.get_HD();
      OD environment = LQ.CO.SN.get_FB().BB((UnityEngine.Vector3? ) null, new UnityEngine.Quaternion?(), new float?(), (KJ) null, "Environment_DgOne", (OD) null, new UnityEngine.Vector3?(), false);
      this.wallsMaterial = BD(LQ.LO.get_LB(), LQ.KQ.KP.FP.get_IB());
      this.floorMaterial = BD(LQ.LO.get_BB(), LQ.KQ.KP.FP.get_GB());
      this.ceilingMaterial = BD(LQ.LO.get_LB(), LQ.KQ.KP.FP.get_HB());
      this.tableMaterial = BD(LQ.LO.get_LB(), LQ.KQ.FQ.DB(tableVariant));
      this.barrierMaterial = BD(LQ.LO.get_LB(), LQ.KQ.KP.get_CB());
      this.netMaterial = BD(LQ.LO.get_AB(), LQ.KQ.FQ.AB(tableVariant));
      // scorerMaterial stays local, so UC, VC and WC never reach it and it keeps the shader it was
      // made with.
      HM scorerMaterial = BD(LQ.LO.get_LB(), LQ.KQ.CQ.get_CB());
      FK.HB(environment, "DRESSING/SCORERS_OCCLUSION").RM(0.0f);
      FK.HB(environment, "DRESSING/TABLES_OCCLUSION").RM(0.0f);
      this.ApplyRenderQueues();
      FK.DB(environment, this.ceilingMaterial, "CEILING");
      FK.DB(environment, this.floorMaterial, "FLOOR");
      FK.DB(environment, this.wallsMaterial, "WALLS");
      FK.DB(environment, this.barrierMaterial, "DRESSING/BARRIERS");
      FK.DB(environment, this.netMaterial, "DRESSING/NETS");
      FK.DB(environment, scorerMaterial, "DRESSING/SCORERS");
      FK.DB(environment, this.tableMaterial, "DRESSING/TABLELEGS");
      FK.DB(environment, this.tableMaterial, "DRESSING/TABLETOPS");
      FK.DB(environment, this.ceilingMaterial, "CEILING_REFLECTION");
      FK.DB(environment, this.wallsMaterial, "WALLS_REFLECTION");
      FK.DB(environment, this.barrierMaterial, "DRESSING/BARRIERS_REFLECTION");
      FK.DB(environment, scorerMaterial, "DRESSING/SCORERS_REFLECTION");
      FK.DB(environment, this.tableMaterial, "DRESSING/TABLELEGS_REFLECTION");
      FK.DB(environment, this.tableMaterial, "DRESSING/TABLETOPS_REFLECTION");
      FK.DB(environment, this.wallsMaterial, "GLASSTABLE_CURTAINS");
      FK.DB(environment, this.wallsMaterial, "GLASSTABLE_CURTAINS_REFLECTION");
      FK.DB(environment, this.barrierMaterial, "DRESSING/GLASSTABLE_BARRIERS");
      FK.DB(environment, this.barrierMaterial, "DRESSING/GLASSTABLE_BARRIERS_REFLECTION");
      // The glass-table curtains and barriers, with their reflections, end TC after RM(0); RD
      // later calls SM on these four nodes.
      FK.HB(environment, "GLASSTABLE_CURTAINS").RM(0.0f);
      FK.HB(environment, "GLASSTABLE_CURTAINS_REFLECTION").RM(0.0f);
      FK.HB(environment, "DRESSING/GLASSTABLE_BARRIERS").RM(0.0f);
      FK.HB(environment, "DRESSING/GLASSTABLE_BARRIERS_REFLECTION").RM(0.0f);
      this.EB = TR.get_JB().BB();
      // The floor colour DIC.YC(0.85f) is applied after the material is assigned, and again after
      // each shader swap in VC and WC.
      this.floorMaterial.QB("_Color", DIC.YC(0.85f));
      return environment;
    }

    protected override void UC(string propertyName, float value)
    {
      base.UC(propertyName, value);
      this.barrierMaterial.OB.SetFloat(propertyName, value);
      this.ceilingMaterial.OB.SetFloat(propertyName, value);
      this.floorMaterial.OB.SetFloat(propertyName, value);
      this.tableMaterial.OB.SetFloat(propertyName, value);
      this.wallsMaterial.OB.SetFloat(propertyName, value);
      this.netMaterial.OB.SetFloat(propertyName, value);
    }

    protected override void VC()
    {
      base.VC();
      this.barrierMaterial.OB.shader = LQ.LO.get_NB();
      this.ceilingMaterial.OB.shader = LQ.LO.get_NB();
      // The floor takes GB and the net FB while the others take NB; WC restores each material to
      // the shader TC gave it.
      this.floorMaterial.OB.shader = LQ.LO.get_GB();
      this.tableMaterial.OB.shader = LQ.LO.get_NB();
      this.wallsMaterial.OB.shader = LQ.LO.get_NB();
      this.netMaterial.OB.shader = LQ.LO.get_FB();
      this.floorMaterial.QB("_Color", DIC.YC(0.85f));
      this.ApplyRenderQueues();
    }

    protected override void WC()
    {
      base.WC();
      this.barrierMaterial.OB.shader = LQ.LO.get_LB();
      this.ceilingMaterial.OB.shader = LQ.LO.get_LB();
      this.floorMaterial.OB.shader = LQ.LO.get_BB();
      this.tableMaterial.OB.shader = LQ.LO.get_LB();
      this.wallsMaterial.OB.shader = LQ.LO.get_LB();
      this.netMaterial.OB.shader = LQ.LO.get_AB();
      this.floorMaterial.QB("_Color", DIC.YC(0.85f));
      this.ApplyRenderQueues();
    }

    public void RD()
    {
      // RD needs BB to hold the environment TC built, since each call passes BB and a node path to
      // FK.HB; the last two calls give RM(0) to the ordinary barriers and their reflection.
      FK.HB(this.BB, "GLASSTABLE_CURTAINS").SM(0.0f);
      FK.HB(this.BB, "GLASSTABLE_CURTAINS_REFLECTION").SM(0.0f);
      FK.HB(this.BB, "DRESSING/GLASSTABLE_BARRIERS").SM(0.0f);
      FK.HB(this.BB, "DRESSING/GLASSTABLE_BARRIERS_REFLECTION").SM(0.0f);
      FK.HB(this.BB, "DRESSING/BARRIERS").RM(0.0f);
      FK.HB(this.BB, "DRESSING/BARRIERS_REFLECTION").RM(0.0f);
    }

    private void ApplyRenderQueues()
    {
      // The ceiling at 1999 draws before the walls at 2000, as Unity renders lower queues first;
      // the floor takes QJC.EB.
      this.wallsMaterial.OB.renderQueue = 2000;
      this.floorMaterial.OB.renderQueue = QJC.EB;
      this.ceilingMaterial.OB.renderQueue = 1999;
    }
  }
}
