/*
 * Builds the "Environment_DgOne" arena on the NZB base, like AMD but with a ceiling material,
 * separate table-leg and table-top paths, and a second barrier set for a glass table. NC creates
 * six material fields and a local scorer material, assigns them to named paths and calls KM(0) on
 * the glass-table objects. OC forwards floats to the six fields, and PC and QC swap their shaders,
 * with QC restoring NC's set. KD reverses those glass-table calls and calls KM(0) on the regular
 * barriers instead.
 */
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
  public sealed class ZLD : NZB
  {
    private SM wallMaterial;
    private SM floorMaterial;
    private SM ceilingMaterial;
    private SM tableMaterial;
    private SM barrierMaterial;
    private SM netMaterial;

    public ZLD()
    {
    }

    protected override QD NC()
    {
      // The table and net textures follow the style read from MDD.FC(5).
      MDD arena = MDD.FC(5);
      int tableStyle = arena.get_ZC();
      QD environment = XQ.SO.MO.FB.BB(new Vector3?(), new Quaternion?(), new float?(), (WJ) null, "Environment_DgOne", (QD) null, new Vector3?(), false);
      wallMaterial = VC(XQ.BP.LB, XQ.WQ.AQ.WP.IB);
      floorMaterial = VC(XQ.BP.BB, XQ.WQ.AQ.WP.GB);
      ceilingMaterial = VC(XQ.BP.LB, XQ.WQ.AQ.WP.HB);
      tableMaterial = VC(XQ.BP.LB, XQ.WQ.SQ.DB(tableStyle));
      barrierMaterial = VC(XQ.BP.LB, XQ.WQ.AQ.CB);
      netMaterial = VC(XQ.BP.AB, XQ.WQ.SQ.AB(tableStyle));
      SM scorerMaterial = VC(XQ.BP.LB, XQ.WQ.QQ.CB);
      RK.HB(environment, "DRESSING/SCORERS_OCCLUSION").KM(0f);
      RK.HB(environment, "DRESSING/TABLES_OCCLUSION").KM(0f);
      wallMaterial.VB.renderQueue = 2000;
      floorMaterial.VB.renderQueue = ABC.EB;
      // At 1999 the ceiling queues just before the walls at 2000, since Unity draws lower queues
      // first.
      ceilingMaterial.VB.renderQueue = 1999;
      RK.DB(environment, ceilingMaterial, "CEILING");
      RK.DB(environment, floorMaterial, "FLOOR");
      RK.DB(environment, wallMaterial, "WALLS");
      RK.DB(environment, barrierMaterial, "DRESSING/BARRIERS");
      RK.DB(environment, netMaterial, "DRESSING/NETS");
      RK.DB(environment, scorerMaterial, "DRESSING/SCORERS");
      RK.DB(environment, tableMaterial, "DRESSING/TABLELEGS");
      RK.DB(environment, tableMaterial, "DRESSING/TABLETOPS");
      RK.DB(environment, ceilingMaterial, "CEILING_REFLECTION");
      RK.DB(environment, wallMaterial, "WALLS_REFLECTION");
      RK.DB(environment, barrierMaterial, "DRESSING/BARRIERS_REFLECTION");
      RK.DB(environment, scorerMaterial, "DRESSING/SCORERS_REFLECTION");
      RK.DB(environment, tableMaterial, "DRESSING/TABLELEGS_REFLECTION");
      RK.DB(environment, tableMaterial, "DRESSING/TABLETOPS_REFLECTION");
      // The glass-table objects get their wall and barrier materials here, before the KM(0) calls
      // below, so they already carry them once KD calls LM(0).
      RK.DB(environment, wallMaterial, "GLASSTABLE_CURTAINS");
      RK.DB(environment, wallMaterial, "GLASSTABLE_CURTAINS_REFLECTION");
      RK.DB(environment, barrierMaterial, "DRESSING/GLASSTABLE_BARRIERS");
      RK.DB(environment, barrierMaterial, "DRESSING/GLASSTABLE_BARRIERS_REFLECTION");
      RK.HB(environment, "GLASSTABLE_CURTAINS").KM(0f);
      RK.HB(environment, "GLASSTABLE_CURTAINS_REFLECTION").KM(0f);
      RK.HB(environment, "DRESSING/GLASSTABLE_BARRIERS").KM(0f);
      RK.HB(environment, "DRESSING/GLASSTABLE_BARRIERS_REFLECTION").KM(0f);
      EB = ES.JB.BB();
      // The floor colour factor is 0.85 here, against 0.95 in AMD; PC and QC apply it again after
      // their shader swaps.
      floorMaterial.BC("_Color", NZB.SC(0.85f));
      return environment;
    }

    protected override void OC(string name, float value)
    {
      base.OC(name, value);
      barrierMaterial.VB.SetFloat(name, value);
      ceilingMaterial.VB.SetFloat(name, value);
      floorMaterial.VB.SetFloat(name, value);
      tableMaterial.VB.SetFloat(name, value);
      wallMaterial.VB.SetFloat(name, value);
      netMaterial.VB.SetFloat(name, value);
    }

    protected override void PC()
    {
      base.PC();
      barrierMaterial.VB.shader = XQ.BP.NB;
      ceilingMaterial.VB.shader = XQ.BP.NB;
      floorMaterial.VB.shader = XQ.BP.GB;
      tableMaterial.VB.shader = XQ.BP.NB;
      wallMaterial.VB.shader = XQ.BP.NB;
      netMaterial.VB.shader = XQ.BP.FB;
      floorMaterial.BC("_Color", NZB.SC(0.85f));
    }

    protected override void QC()
    {
      base.QC();
      barrierMaterial.VB.shader = XQ.BP.LB;
      ceilingMaterial.VB.shader = XQ.BP.LB;
      floorMaterial.VB.shader = XQ.BP.BB;
      tableMaterial.VB.shader = XQ.BP.LB;
      wallMaterial.VB.shader = XQ.BP.LB;
      netMaterial.VB.shader = XQ.BP.AB;
      floorMaterial.BC("_Color", NZB.SC(0.85f));
    }

    public void KD()
    {
      // KD works on BB. It undoes the KM(0) calls that NC made on these four objects by calling
      // LM(0), then calls KM(0) on the regular barriers and their reflection.
      RK.HB(BB, "GLASSTABLE_CURTAINS").LM(0f);
      RK.HB(BB, "GLASSTABLE_CURTAINS_REFLECTION").LM(0f);
      RK.HB(BB, "DRESSING/GLASSTABLE_BARRIERS").LM(0f);
      RK.HB(BB, "DRESSING/GLASSTABLE_BARRIERS_REFLECTION").LM(0f);
      RK.HB(BB, "DRESSING/BARRIERS").KM(0f);
      RK.HB(BB, "DRESSING/BARRIERS_REFLECTION").KM(0f);
    }
  }
}
