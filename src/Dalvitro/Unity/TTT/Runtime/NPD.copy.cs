/*
 * GB builds a sign and an icon that share one material, made from LQ.LO.LB and LQ.KQ.ZO.LE(name).
 * It passes each object with that material to FK.DB, calls sign.OM with the icon, and sets the
 * sign's BM to the anchor and its CM to (0.1, 0, 0). HB and JB switch the material's shader
 * between LQ.LO.JB and LQ.LO.LB. FB, IB and KB apply the same DB call to both objects. GB must run
 * first, since every other method reads the fields it sets. Dispose frees the material and then
 * the icon and sign.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
   using System;
   using UnityEngine;

   public sealed class NPD : LT, IDisposable
   {
      private OD sign;
      private HM material;
      private OD signIcon;

      public NPD(System.Action onSelected)
      {
         EB = onSelected;
      }

      public System.Action EB
      {
         get;
         private set;
      }

      public void FB()
      {
         this.sign.UL.DB.JB(0.0f, null);
         this.signIcon.UL.DB.JB(0.0f, null);
      }

      public void GB(OD anchor)
      {
         String name = UQB.VB.TB;

         this.material = new IM(LQ.LO.LB, LQ.KQ.ZO.LE(name), null).LB();

         // The two objects get identical arguments, all null or false. They differ only in source:
         // the sign comes from RN.BB(name) and the icon from RN.KB.
         this.sign = LQ.CO.RN.BB(name).BB(new Nullable<Vector3>(), new Nullable<Quaternion>(), new Nullable<Single>(), null, null, null, new Nullable<Vector3>(), false);
         this.signIcon = LQ.CO.RN.KB.BB(new Nullable<Vector3>(), new Nullable<Quaternion>(), new Nullable<Single>(), null, null, null, new Nullable<Vector3>(), false);

         FK.DB(this.sign, this.material, name);
         FK.DB(this.signIcon, this.material, "PLAY_GAME_icon");

         this.sign.OM(this.signIcon);

         this.sign.BM = anchor;
         this.sign.CM = new Vector3(0.1f, 0.0f, 0.0f);
      }

      public void HB()
      {
         this.material.OB.shader = LQ.LO.JB;
      }

      public void IB()
      {
         this.sign.UL.DB.IB();
         this.signIcon.UL.DB.IB();
      }

      public void JB()
      {
         this.material.OB.shader = LQ.LO.LB;
      }

      public void KB()
      {
         this.sign.UL.DB.HB(0.0f);
         this.signIcon.UL.DB.HB(0.0f);
      }

      public void Dispose()
      {
         this.material.MB();

         IJ.AB(this.signIcon);
         IJ.AB(this.sign);
      }
   }
}
