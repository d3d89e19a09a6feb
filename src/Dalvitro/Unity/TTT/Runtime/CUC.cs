/*
 * Shows a DBD built from the duration and a reason text. The dialog's cancel and a KV registration
 * both lead to Cancel, which unregisters from KV and passes the stored callback to the dialog's UB
 * with 0.3.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
   using System;

   public sealed class CUC : IDisposable
   {
      private readonly KV _achievements;

      private DBD _dialog;

      private Action _onCancel;

      public CUC()
      {
         _achievements = OD.DB<KV>();
      }

      private static string Reason()
      {
         int remaining = KAC.HB;
         // A KAC.HB of zero picks the fixed text. Any other count goes into the sentence, together
         // with JK.IB's form of the word.
         return remaining == 0
                   ? "You clearly don't need it as you've won every achievement going! Sit tight, more will magically appear ... eventually."
                   : JK.BB("But remember you still have {0} BOOST earning {1} left to win in your Career.",
                           remaining,
                           JK.IB("achievement", remaining, null));
      }

      public void EB(float duration, Action onCancel)
      {
         BD.YC.HB();
         _onCancel = onCancel;

         _achievements.DB(Cancel);
         var reason = Reason();

         _dialog = new DBD(duration, reason, Cancel);
         AK.AB(_dialog.VB(BD.YC.IB));
      }

      public void Dispose()
      {
         _achievements.BB(Cancel);
         UJ.AB(_dialog);
      }

      private void Cancel()
      {
         BD.YC.HB();

         _achievements.CB(Cancel);
         AK.AB(_dialog.UB(0.3f, _onCancel));
      }
   }
}
