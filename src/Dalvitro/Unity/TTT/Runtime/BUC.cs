/*
 * With JPB.QB.VB at zero, LE shows a CUC whose cancel runs Purchase. Otherwise it takes one from
 * VB, runs a ZAD, and Boosted sets JPB.QB.WB to 30 before calling the stored callback.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
   using System;

   public sealed class BUC : MDB, IDisposable, ECB
   {
      private Action _complete;

      private CUC _confirm;

      private ZAD _invocation;

      public void LE(float duration, Action done)
      {
         _complete = done;

         if (JPB.QB.VB == 0)
         {
            LHB.EB("Boost Purchase Required");
            _confirm = new CUC();
            _confirm.EB(duration, Purchase);
            return;
         }

         LHB.EB("Boost Refill");
         LHB.IHB.UGB.BB();
         OHB boost = JPB.QB;
         int stock;
         // Example: a VB of 3 becomes 2, and 2 is passed to LEB.
         boost.VB = stock = boost.VB - 1;

         _invocation = ZAD.NB(new LEB(stock), duration, null);

         AK.AB(_invocation.VB(Boosted));
      }

      public void Dispose()
      {
         UJ.AB(_confirm);
         UJ.AB(_invocation);
      }

      private void Boosted()
      {
         LHB.BB();
         JPB.QB.WB = 30f;
         AK.AB(_invocation.UB(_complete));
      }

      private void Purchase()
      {
         LHB.BB();
         _complete.Invoke();
      }
   }
}
