/*
 * Acts as the state the others return to. QM calls GC.HB.UR and NM calls GC.FB.FE. VM, WM and YM
 * each leave for their own state: KQD, FQD and JQD respectively.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
   using System.CodeDom.Compiler;

   public sealed class GQD : XPD
   {
      public GQD(RPD executor) : base(executor)
      {
      }

      public override void NM()
      {
         GC.FB.FE();
      }

      public override void QM()
      {
         this.GC.HB.UR();
      }

      public override void VM()
      {
         OP(new KQD(GC));
      }

      public override void WM()
      {
         OP(new FQD(GC));
      }

      public override void YM()
      {
         OP(new JQD(GC));
      }
   }
}
