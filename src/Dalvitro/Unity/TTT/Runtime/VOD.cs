/*
 * Builds the Environment_DanceStudio scene and keeps mirrored copies of the ball and both bats. PC
 * and QC create a ReflectedBall and two HOB reflections when the real objects arrive, and RC and
 * SC release them. The constructor's subscriptions forward bat messages to the matching
 * reflection. TC registers UpdateReflections on ZC.YC.JC and XC removes it, so in between the
 * reflections follow the real objects, mirrored about 21, each time JC fires. QC reads
 * reflectedBall, so PC has to run before it.
 */
using System;
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
  public sealed class VOD : DIC
  {
    private EMD ball;
    private IOB cpuBat;
    private IOB humanBat;
    private ReflectedBall reflectedBall;
    private HOB reflectedCpuBat;
    private HOB reflectedHumanBat;
    private HM outsideMaterial;
    private HM floorMaterial;
    private HM wallsMaterial;
    private HM reflectionMaterial;

    public VOD()
    {
      Dalvitro.Unity.TTT.Runtime.ZC.YC.WC<CS>(OnHumanBatEvent, AB);
      Dalvitro.Unity.TTT.Runtime.ZC.YC.WC<DS>(OnCpuBatEvent, AB);
    }

    private static void CopyBallReflection(EMD source, ReflectedBall target)
    {
      if (source == null || !source.JM)
        return;
      target.WL = source.WL;
      // The lambda maps x to 42 - x, mirroring about 21: 20 becomes 22, 21 stays 21 and 25 becomes
      // 17.
      target.CM = ZJ.JB(source.CM, x => 21 + (21 - x));
    }

    private static void CopyBatReflection(IOB bat, OD reflection)
    {
      if (bat == null || !((OD) bat).JM)
        return;
      reflection.WL = bat.get_QO().WL;
      reflection.CM = ZJ.JB(bat.get_QO().CM, x => 21 + (21 - x));
      // The rotation adds 180 through ZJ.IB, then takes 360 minus the result through ZJ.JB, before
      // ZJ.KB is applied; an angle of 30 becomes 210 and then 150.
      reflection.EM = ZJ.KB(ZJ.JB(ZJ.IB(bat.get_QO().EM.eulerAngles,  x => x + 180f), x => 360f - x));
    }

    public override void PC(EMD newBall)
    {
      base.PC(newBall);
      this.ball = newBall;
      this.reflectedBall = new ReflectedBall();
      // The new reflection gets RM(0) straight away, the same call UpdateReflections makes when
      // the environment's y angle is below 90.
      this.reflectedBall.RM(0.0f);
    }

    public override void QC(IOB newHumanBat, IOB newCpuBat)
    {
      base.QC(newHumanBat, newCpuBat);
      this.humanBat = newHumanBat;
      this.cpuBat = newCpuBat;
      this.reflectedHumanBat = new HOB(newHumanBat.get_PO(), newHumanBat.get_SO(), ((OD) newHumanBat).CM, "ReflectedHumanBat", (UnityEngine.Vector3? ) null, new UnityEngine.Quaternion?());
      this.reflectedCpuBat = new HOB(newCpuBat.get_PO(), newCpuBat.get_SO(), ((OD) newCpuBat).CM, "ReflectedCpuBat", (UnityEngine.Vector3? ) null, new UnityEngine.Quaternion?());
      this.reflectedHumanBat.set_RO(QJC.BB - 50);
      this.reflectedCpuBat.set_RO(QJC.BB - 49);
      // The human bat's reflection gets QJC.BB - 50, one below the CPU bat's reflection and the
      // reflected ball, which share QJC.BB - 49.
      this.reflectedBall.TL.GetComponent<Renderer>().material.renderQueue = QJC.BB - 49;
      this.reflectedHumanBat.RM(0.0f);
      this.reflectedCpuBat.RM(0.0f);
    }

    public override void RC(EMD oldBall)
    {
      base.RC(oldBall);
      this.ball = (EMD) null;
      IJ.AB((IDisposable) this.reflectedBall);
      this.reflectedBall = (ReflectedBall) null;
    }

    public override void SC(IOB oldHumanBat, IOB oldCpuBat)
    {
      base.SC(oldHumanBat, oldCpuBat);
      this.humanBat = (IOB) null;
      this.cpuBat = (IOB) null;
      IJ.AB((IDisposable) this.reflectedHumanBat);
      IJ.AB((IDisposable) this.reflectedCpuBat);
      this.reflectedCpuBat = (HOB) null;
      this.reflectedHumanBat = (HOB) null;
    }

    protected override OD TC()
    {
      OD environment = LQ.CO.SN.get_EB().BB((UnityEngine.Vector3? ) null, new UnityEngine.Quaternion?(), new float?(), (KJ) null, "Environment_DanceStudio", (OD) null, new UnityEngine.Vector3?(), false);

      this.outsideMaterial = BD(LQ.LO.get_LB(), LQ.KQ.KP.EP.get_GB());
      this.floorMaterial = BD(LQ.LO.get_AB(), LQ.KQ.KP.EP.get_HB());
      this.wallsMaterial = BD(LQ.LO.get_LB(), LQ.KQ.KP.EP.get_IB());
      FK.DB(environment, this.outsideMaterial, "BG_OUTSIDE");
      FK.DB(environment, this.floorMaterial, "FLOOR_AND_MIRRORS_MAIN");
      FK.DB(environment, this.wallsMaterial, "WALLS_CEILING_MAIN");
      FK.HB(environment, "SCORER_REFLECTION/SCORER_OCCLUSION").RM(0.0f);
      // reflectionMaterial gets the same shader and texture arguments as wallsMaterial but its own
      // queue of 2000; it has to exist before ApplyRenderQueues, which sets that queue and would
      // otherwise hit a null field.
      this.reflectionMaterial = BD(LQ.LO.get_LB(), LQ.KQ.KP.EP.get_IB());
      this.ApplyRenderQueues();
      FK.DB(environment, this.reflectionMaterial, "BACKROOM_REFLECTION");
      FK.DB(environment, this.reflectionMaterial, "FLOOR_REFLECTION_MAIN");
      // The reflected table pieces use the fixed variant 1 for the net, top, legs and occlusion
      // textures.
      HM netMaterial = BD(LQ.LO.get_AB(), LQ.KQ.FQ.AB(1));
      HM tableTopMaterial = BD(LQ.LO.get_LB(), LQ.KQ.FQ.DB(1));
      HM tableLegsMaterial = BD(LQ.LO.get_LB(), LQ.KQ.FQ.EB(1));
      HM occlusionMaterial = BD(LQ.LO.get_AB(), LQ.KQ.FQ.BB(1, 256, 256));
      // scorerMaterial is built through IM(...).LB() instead of BD and, like the table materials,
      // stays local, so UC, VC and WC never change it.
      HM scorerMaterial = new IM(LQ.LO.get_LB(), LQ.KQ.CQ.get_CB(), null).LB();
      FK.DB(environment, netMaterial, "TABLE_REFLECTION/NET");
      FK.DB(environment, tableLegsMaterial, "TABLE_REFLECTION/TABLELEGS");
      FK.DB(environment, tableTopMaterial, "TABLE_REFLECTION/TABLETOP");
      FK.DB(environment, occlusionMaterial, "TABLE_REFLECTION/OCCLUSION");
      FK.DB(environment, scorerMaterial, "SCORER_REFLECTION/TABLESCORER");
      Dalvitro.Unity.TTT.Runtime.ZC.YC.JC += this.UpdateReflections;
      this.EB = TR.get_JB().CB();
      return environment;
    }

    private void OnHumanBatEvent(CS message)
    {
      if (QD.UR((QD) this.reflectedHumanBat, (QD) null))
        this.reflectedHumanBat.TS(message.get_XB());
    }

    private void OnCpuBatEvent(DS message)
    {
      if (!QD.UR((QD) this.reflectedCpuBat, (QD) null))
        return;
      this.reflectedCpuBat.TS(message.get_XB());
    }

    protected override void XC()
    {
      base.XC();
      Dalvitro.Unity.TTT.Runtime.ZC.YC.JC -= this.UpdateReflections;
      this.ball = (EMD) null;
      this.cpuBat = (IOB) null;
      this.humanBat = (IOB) null;
      IJ.AB((IDisposable) this.reflectedBall);
      IJ.AB((IDisposable) this.reflectedCpuBat);
      IJ.AB((IDisposable) this.reflectedHumanBat);
      this.reflectedBall = (ReflectedBall) null;
      this.reflectedCpuBat = (HOB) null;
      this.reflectedHumanBat = (HOB) null;
    }

    protected override void UC(string propertyName, float value)
    {
      base.UC(propertyName, value);
      this.outsideMaterial.OB.SetFloat(propertyName, value);
      this.reflectionMaterial.OB.SetFloat(propertyName, value);
      this.floorMaterial.OB.SetFloat(propertyName, value);
      this.wallsMaterial.OB.SetFloat(propertyName, value);
    }

    protected override void VC()
    {
      base.VC();
      this.outsideMaterial.OB.shader = LQ.LO.get_NB();
      this.reflectionMaterial.OB.shader = LQ.LO.get_NB();
      this.floorMaterial.OB.shader = LQ.LO.get_FB();
      this.wallsMaterial.OB.shader = LQ.LO.get_NB();
      this.ApplyRenderQueues();
    }

    protected override void WC()
    {
      base.WC();
      this.outsideMaterial.OB.shader = LQ.LO.get_LB();
      this.reflectionMaterial.OB.shader = LQ.LO.get_LB();
      this.floorMaterial.OB.shader = LQ.LO.get_AB();
      this.wallsMaterial.OB.shader = LQ.LO.get_LB();
      this.ApplyRenderQueues();
    }

    private void UpdateReflections()
    {
      if (this.BB == null || !this.BB.JM)
        return;
      // BB's y angle picks the mode: below 90, for example 45, every reflection gets RM(0); at 90
      // or above, say 180, the bats and ball copy WL, CM and EM from the real objects.
      if ((double) this.BB.EM.eulerAngles.y < 90.0)
      {
        if (QD.UR((QD) this.reflectedBall, (QD) null))
          this.reflectedBall.RM(0.0f);
        if (QD.UR((QD) this.reflectedCpuBat, (QD) null))
          this.reflectedCpuBat.RM(0.0f);
        if (!QD.UR((QD) this.reflectedHumanBat, (QD) null))
          return;
        this.reflectedHumanBat.RM(0.0f);
      }
      else
      {
        // The copy helpers return without change when the real bat or ball is null or fails JM,
        // leaving the reflection where it was.
        VOD.CopyBatReflection(this.cpuBat, (OD) this.reflectedCpuBat);
        VOD.CopyBatReflection(this.humanBat, (OD) this.reflectedHumanBat);
        VOD.CopyBallReflection(this.ball, this.reflectedBall);
      }
    }
    private void ApplyRenderQueues()
    {
      this.floorMaterial.OB.renderQueue = QJC.EB;
      // Lower queues draw first in Unity, so the reflection at 2000 renders before the walls at
      // 2002.
      this.wallsMaterial.OB.renderQueue = 2002;
      this.reflectionMaterial.OB.renderQueue = 2000;
    }

    private sealed class ReflectedBall : QD
    {
      private readonly UnityEngine.Material material;

      public ReflectedBall()
      {
        // Builds the reflection as a Unity sphere primitive with its own material on the white
        // texture from KG.DB, named ReflectedBall and scaled to 0.12 on each axis.
        this.TL = GameObject.CreatePrimitive(PrimitiveType.Sphere);
        UnityEngine.Material newMaterial = new UnityEngine.Material(TE.QE.KB);
        newMaterial.mainTexture = (Texture) KG.DB(Color.white);
        this.material = newMaterial;
        this.TL.GetComponent<Renderer>().sharedMaterial = this.material;
        this.AM = "ReflectedBall";
        this.FM = new Vector3(0.12f, 0.12f, 0.12f);
      }

      /// <summary>
      /// After base.ZM the owned material goes to ED.BB, since the constructor created it for this
      /// ball alone.
      /// </summary>
      protected override void ZM()
      {
        base.ZM();
        Dalvitro.Unity.TTT.Runtime.ED.BB((UnityEngine.Object) this.material);
      }
    }
  }
}
