/*
 * Holds the controller and the current state. EB exits the old state with LB and enters the new
 * one with KB.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
   public sealed class TMF
   {
      public TMF(TPF controller)
      {
         CB = controller;
         EB(new SMF(this));
      }

      public TPF CB
      {
         get;
         private set;
      }

      public OMF DB
      {
         get;
         private set;
      }

      public void EB(OMF state)
      {
         if (DB != null)
         {
            DB.LB();
         }

         // DB is set before KB, so a state that switches during its own entry is replaced rather
         // than overwritten.
         DB = state;
         DB.KB();
      }
   }
}
