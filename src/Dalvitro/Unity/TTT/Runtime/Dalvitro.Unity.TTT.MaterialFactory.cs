/*
 * Three NZB subclasses, LCD, MCD and NCD, each set up one environment. NC loads a scene object by
 * name, creates SM materials through VC from a shader and a texture, sets their render queues,
 * binds each one to a named child path with RK.DB, assigns EB and returns the object. OC passes a
 * float property to the base and then to every material. PC and QC each call the base and then
 * swap every material's shader, and QC puts back NC's shaders except that LCD's glass gets AB. OC,
 * PC and QC all dereference the materials, so NC must run before them.
 */
using Lanrimex.Core;
using Lanrimex.Unity.Core;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
  public sealed class LCD : NZB {
    /// <summary>
    /// The reflection materials repeat central's and east's shader and texture in separate SM
    /// instances, so they can sit in queue 2000 while central and east draw at 2002; floor and
    /// netting share their arguments the same way.
    /// </summary>
    SM ceiling, central, east, floor, floorFar, west, centralReflection, eastWallReflection, netting;
    QD scene;
    SM glass;
    public LCD() {}

    protected override QD NC() {
      var object2 = XQ.SO.MO.BB.BB(null, null, null, null, "Environment_Bounce", null, null, false);
      // Glass alone receives the _Cube texture from XQ.ZO.CB and the _RimPower 0 and _ReflMix 0.4
      // values passed through CC.
      glass = VC(XQ.BP.AP.BB, XQ.WQ.AQ.SP.UB);
      glass.VB.SetTexture("_Cube", XQ.ZO.CB);
      glass.CC("_RimPower", 0);
      glass.CC("_ReflMix", 0.4f);
      ceiling = VC(XQ.BP.LB, XQ.WQ.AQ.SP.OB);
      central = VC(XQ.BP.LB, XQ.WQ.AQ.SP.PB); 
      centralReflection = VC(XQ.BP.LB, XQ.WQ.AQ.SP.PB);
      east = VC(XQ.BP.LB, XQ.WQ.AQ.SP.QB);
      eastWallReflection = VC(XQ.BP.LB, XQ.WQ.AQ.SP.QB);
      floor = VC(XQ.BP.AB, XQ.WQ.AQ.SP.RB);
      netting = VC(XQ.BP.AB, XQ.WQ.AQ.SP.RB);
      floorFar = VC(XQ.BP.LB, XQ.WQ.AQ.SP.SB);
      west = VC(XQ.BP.CB, XQ.WQ.AQ.SP.TB);
      // Unity draws lower render queues first, and 2000 is the Geometry queue, so ceiling and both
      // reflections draw before the 2002 group; floor and floorFar take the ABC constants instead.
      ceiling.VB.renderQueue = 2000;
      centralReflection.VB.renderQueue = 2000;
      eastWallReflection.VB.renderQueue = 2000;
      floor.VB.renderQueue = ABC.EB;
      floorFar.VB.renderQueue = ABC.DB;
      central.VB.renderQueue = 2002;
      east.VB.renderQueue = 2002;
      west.VB.renderQueue = 2002;
      netting.VB.renderQueue = 2002;
      glass.VB.renderQueue = 2002;
      // The LAYER prefixes follow the queue groups: LAYER_001 holds the 2000 materials, LAYER_002
      // the two floors on ABC queues, and LAYER_003 the 2002 materials.
      RK.DB(object2, ceiling, "LAYER_001/ceiling");
      RK.DB(object2, centralReflection, "LAYER_001/centralREFL");
      RK.DB(object2, eastWallReflection, "LAYER_001/eastWallREFL");
      RK.DB(object2, floor, "LAYER_002/floor");
      RK.DB(object2, floorFar, "LAYER_002/floorFar");
      RK.DB(object2, central, "LAYER_003/central");
      RK.DB(object2, east, "LAYER_003/east");
      RK.DB(object2, west, "LAYER_003/west");
      RK.DB(object2, netting, "LAYER_003/netting");
      RK.DB(object2, glass, "LAYER_003/glass");
      // LCD takes EB from ES.JB.BB(), while MCD and NCD both use ES.JB.CB().
      this.EB = ES.JB.BB();
      return object2;
    }

    /// <summary>
    /// All ten materials receive the property after the base does; a material added in NC needs
    /// matching lines here, in PC and in QC, or it keeps its old value and shader.
    /// </summary>
    protected override void OC(string property, float value) {
      base.OC(property, value);
      ceiling.VB.SetFloat(property, value);
      central.VB.SetFloat(property, value);
      east.VB.SetFloat(property, value);
      floor.VB.SetFloat(property, value);
      floorFar.VB.SetFloat(property, value);
      west.VB.SetFloat(property, value);
      centralReflection.VB.SetFloat(property, value);
      eastWallReflection.VB.SetFloat(property, value);
      netting.VB.SetFloat(property, value);
      glass.VB.SetFloat(property, value);
    }

    /// <summary>
    /// Glass takes a different shader from the rest here (FB), and AB in QC.
    /// </summary>
    protected override void PC() {
      base.PC();
      ceiling.VB.shader = XQ.BP.NB;
      central.VB.shader = XQ.BP.NB;
      east.VB.shader = XQ.BP.NB;
      floor.VB.shader = XQ.BP.NB;
      floorFar.VB.shader = XQ.BP.NB;
      west.VB.shader = XQ.BP.NB;
      centralReflection.VB.shader = XQ.BP.NB;
      eastWallReflection.VB.shader = XQ.BP.NB;
      netting.VB.shader = XQ.BP.NB;
      glass.VB.shader = XQ.BP.FB;
    }

    /// <summary>
    /// Floor, netting and glass go to AB, west to CB and the rest to LB.
    /// </summary>
    protected override void QC() {
      base.QC();
      ceiling.VB.shader = XQ.BP.LB;
      central.VB.shader = XQ.BP.LB;
      east.VB.shader = XQ.BP.LB;
      floor.VB.shader = XQ.BP.AB;
      floorFar.VB.shader = XQ.BP.LB;
      west.VB.shader = XQ.BP.CB;
      centralReflection.VB.shader = XQ.BP.LB;
      eastWallReflection.VB.shader = XQ.BP.LB;
      netting.VB.shader = XQ.BP.AB;
      glass.VB.shader = XQ.BP.AB;
    }
  }
  public sealed class MCD : NZB
  {
    public MCD(){}
    static float FB;
    SM floor, walls;
    protected override QD NC() {
      var object2 = XQ.SO.MO.CB.BB(null, null, null, null, "Environment_BoysBrigade", null, null, false);
      floor = VC(XQ.BP.BB, XQ.WQ.AQ.TP.EB);
      walls = VC(XQ.BP.LB, XQ.WQ.AQ.TP.FB);
      walls.VB.renderQueue = 2000;
      floor.VB.renderQueue = ABC.EB;
      RK.DB(object2, walls, "WALLS_boysBrigade");
      RK.DB(object2, floor, "FLOOR_boysBrigade");
      this.EB = ES.JB.CB();
      floor.BC("_Color", SC(0.97f));
      return object2;
    }

    protected override void OC(string property, float value) {
      base.OC(property, value);
      floor.VB.SetFloat(property, value);
      walls.VB.SetFloat(property, value);
    }
    protected override void PC() {
      base.PC();
      floor.VB.shader = XQ.BP.GB;
      walls.VB.shader = XQ.BP.NB;
      // The tint is set again on every shader change, as in NC and QC, so floor keeps _Color at
      // SC(0.97f) whichever shader is active.
      floor.BC("_Color", SC(0.97f));
    }

    protected override void QC() {
      base.QC();
      floor.VB.shader = XQ.BP.BB;
      walls.VB.shader = XQ.BP.LB;
      floor.BC("_Color", SC(0.97f));
    }
  }
  public sealed class NCD : NZB
  {
    public NCD(){}
    
    SM floor, walls;
    protected override QD NC() {
      var object2 = XQ.SO.MO.DB.BB(null, null, null, null, "Environment_ChurchHall", null, null, false);
      floor = VC(XQ.BP.LB, XQ.WQ.AQ.UP.EB);
      walls = VC(XQ.BP.LB, XQ.WQ.AQ.UP.FB);
      // NCD uses the two ABC queue constants that LCD gives its floors, walls taking EB and floor
      // DB, rather than a numeric queue.
      walls.VB.renderQueue = ABC.EB;
      floor.VB.renderQueue = ABC.DB;
      RK.DB(object2, walls, "WALLS_churchHall");
      RK.DB(object2, floor, "FLOOR_churchHall");
      // UNDERGROUND_churchHall is looked up with RK.HB and gets KM(0) instead of a material.
      RK.HB(object2, "UNDERGROUND_churchHall").KM(0);
      this.EB = ES.JB.CB();
      return object2;
    }

    protected override void OC(string property, float value) {
      base.OC(property, value);
      floor.VB.SetFloat(property, value);
      walls.VB.SetFloat(property, value);
    }
    protected override void PC() {
      base.PC();
      floor.VB.shader = XQ.BP.FB;
      walls.VB.shader = XQ.BP.NB;
    }

    protected override void QC() {
      base.QC();
      floor.VB.shader = XQ.BP.LB;
      walls.VB.shader = XQ.BP.LB;
    }
  }
}
