/*
 * Base for the states of a TMF. The constructor caches the machine and parts of its controller, so
 * machine.CB must already be set. TMF.EB calls KB on entry and LB on exit; the other hooks do
 * nothing unless a state overrides them. SB hands the machine its next state.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
   public abstract class OMF
   {
      protected readonly TMF AB;
      protected readonly RC BB;
      protected readonly XIB CB;
      protected readonly PHB DB;
      protected readonly MLF EB;

      protected OMF(TMF machine)
      {
         AB = machine;
         BB = machine.CB.ZD;
         EB = machine.CB.RD;
         DB = machine.CB.CH;
         CB = DB.OB;
      }

      public virtual void JB()
      {
      }

      public virtual void KB()
      {
      }

      public virtual void LB()
      {
      }

      public virtual void MB()
      {
      }

      public virtual void NB()
      {
      }

      public virtual void OB()
      {
      }

      public virtual void PB()
      {
      }

      public virtual void QB()
      {
      }

      public virtual void RB()
      {
      }

      protected void SB(OMF next) => AB.EB(next);
   }
}
