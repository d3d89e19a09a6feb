/*
 * QM starts an SG timer only when a timeout was given, registering it with IJ.BB against this
 * state, and then calls GC.HB.IS. OM wraps the KXF connection in an XNE session and moves to IQD.
 * PM and RM move to ZPD, SM moves to DQD, and LM, NM and the timer go back to GQD. TM passes the
 * timer to IJ.AB.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
   using System;
   using System.CodeDom.Compiler;

   public sealed class YPD : XPD
   {
      private readonly Nullable<Single> timeout;
      private SG timer;

      public YPD(RPD executor, Nullable<Single> timeout = default(Nullable<Single>)) : base(executor)
      {
         this.timeout = timeout;
      }

      public override void LM()
      {
         GC.JB(new GQD(GC));
      }

      public override void NM()
      {
         GC.JB(new GQD(GC));
      }

      public override void OM(KXF connection)
      {
         // Each connection gets a new XNE built with fresh UME and VME objects and the constant
         // 3498193412U.
         XNE session = new XNE(connection, new UME(), new VME(), 3498193412U);
         GC.JB(new IQD(GC, session));
      }

      public override void PM()
      {
         GC.JB(new ZPD(GC));
      }

      public override void QM()
      {
         // With the default null timeout no timer is created, so timer is still null when TM
         // passes it to IJ.AB.
         if (timeout != null)
         {
            timer =
               IJ.BB(
                  new SG((Single)timeout, new Action(OnTimeout)),
                  this
               );

            timer.MB();
         }

         GC.HB.IS();
      }

      public override void RM()
      {
         GC.JB(new ZPD(GC));
      }

      public override void SM()
      {
         OP(new DQD(GC));
      }

      public override void TM()
      {
         IJ.AB(timer);
      }

      private void OnTimeout()
      {
         GC.JB(new GQD(GC));
      }
   }
}
