/*
 * Builds an arena environment on the NZB base: NC obtains it from XQ.SO.MO.GB.BB under the name
 * "Environment_DTTC", creates materials through VC, assigns them to named child paths and returns
 * it. The five material fields outlive NC because OC, PC and QC use them again. OC forwards a
 * named float to each field. PC and QC switch every field between two shader sets, and QC restores
 * the set that NC assigned.
 */
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
  public sealed class AMD : NZB
  {
    private SM wallMaterial;
    private SM floorMaterial;
    private SM tableMaterial;
    private SM barrierMaterial;
    private SM netMaterial;

    public AMD()
    {
    }

    protected override QD NC()
    {
      // The table and net textures depend on the style read here from MDD.FC(6); ZLD reads the
      // same value from MDD.FC(5).
      MDD arena = MDD.FC(6);
      int tableStyle = arena.get_ZC();
      QD environment = XQ.SO.MO.GB.BB(new Vector3?(), new Quaternion?(), new float?(), (WJ) null, "Environment_DTTC", (QD) null, new Vector3?(), false);
      wallMaterial = VC(XQ.BP.LB, XQ.WQ.AQ.XP.FB);
      floorMaterial = VC(XQ.BP.BB, XQ.WQ.AQ.XP.EB);
      tableMaterial = VC(XQ.BP.LB, XQ.WQ.SQ.DB(tableStyle));
      barrierMaterial = VC(XQ.BP.LB, XQ.WQ.AQ.CB);
      netMaterial = VC(XQ.BP.AB, XQ.WQ.SQ.AB(tableStyle));
      // scorerMaterial stays a local, so OC, PC and QC never reach it and it keeps its creation
      // shader.
      SM scorerMaterial = VC(XQ.BP.LB, XQ.WQ.QQ.CB);
      // Unity draws lower queues first, so the walls go at 2000 and the floor at ABC.EB.
      wallMaterial.VB.renderQueue = 2000;
      floorMaterial.VB.renderQueue = ABC.EB;
      RK.HB(environment, "DRESSING/SCORERS_OCCLUSION").KM(0f);
      RK.HB(environment, "DRESSING/TABLES_OCCLUSION").KM(0f);
      RK.DB(environment, wallMaterial, "BEAM_MAIN");
      RK.DB(environment, wallMaterial, "BEAM_SECONDARY");
      RK.DB(environment, floorMaterial, "FLOOR");
      RK.DB(environment, wallMaterial, "LIGHTSLOWER");
      RK.DB(environment, wallMaterial, "LIGHTSUPPER");
      RK.DB(environment, wallMaterial, "WALLS");
      RK.DB(environment, barrierMaterial, "DRESSING/BARRIERS");
      RK.DB(environment, netMaterial, "DRESSING/NETS");
      RK.DB(environment, scorerMaterial, "DRESSING/SCORERS");
      RK.DB(environment, tableMaterial, "DRESSING/TABLES");
      // Reflection paths get the same material instances as their originals, so later OC, PC and
      // QC edits cover both.
      RK.DB(environment, barrierMaterial, "DRESSING/BARRIERS_REFLECTION");
      RK.DB(environment, scorerMaterial, "DRESSING/SCORERS_REFLECTION");
      RK.DB(environment, tableMaterial, "DRESSING/TABLES_REFLECTION");
      EB = ES.JB.BB();
      floorMaterial.BC("_Color", NZB.SC(0.95f));
      return environment;
    }

    protected override void OC(string name, float value)
    {
      base.OC(name, value);
      barrierMaterial.VB.SetFloat(name, value);
      floorMaterial.VB.SetFloat(name, value);
      tableMaterial.VB.SetFloat(name, value);
      wallMaterial.VB.SetFloat(name, value);
      netMaterial.VB.SetFloat(name, value);
    }

    protected override void PC()
    {
      base.PC();
      barrierMaterial.VB.shader = XQ.BP.NB;
      floorMaterial.VB.shader = XQ.BP.GB;
      tableMaterial.VB.shader = XQ.BP.NB;
      wallMaterial.VB.shader = XQ.BP.NB;
      netMaterial.VB.shader = XQ.BP.FB;
      // The floor colour factor from NC is set again after each shader swap, here and in QC.
      floorMaterial.BC("_Color", NZB.SC(0.95f));
    }

    protected override void QC()
    {
      base.QC();
      barrierMaterial.VB.shader = XQ.BP.LB;
      floorMaterial.VB.shader = XQ.BP.BB;
      tableMaterial.VB.shader = XQ.BP.LB;
      wallMaterial.VB.shader = XQ.BP.LB;
      netMaterial.VB.shader = XQ.BP.AB;
      floorMaterial.BC("_Color", NZB.SC(0.95f));
    }
  }
}
