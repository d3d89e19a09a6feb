/*
 * Base class for the states. Each state keeps the RPD executor in GC, overrides only the hooks it
 * reacts to, and moves on through OP. Every hook has an empty default body, so a hook a state does
 * not override does nothing.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
   using System.CodeDom.Compiler;

   public abstract class XPD : EN
   {
      protected readonly RPD GC;

      protected XPD(RPD executor)
      {
         GC = executor;
      }

      public virtual void LM()
      {
      }

      public virtual void MM()
      {
      }

      public virtual void NM()
      {
      }

      public virtual void OM(KXF connection)
      {
      }

      public virtual void PM()
      {
      }

      public virtual void QM()
      {
      }

      public virtual void RM()
      {
      }

      public virtual void SM()
      {
      }

      public virtual void TM()
      {
      }

      public virtual void UM()
      {
      }

      public virtual void VM()
      {
      }

      public virtual void WM()
      {
      }

      public virtual void YM()
      {
      }

      public virtual void ZM()
      {
      }

      /// <summary>
      /// Passes the next state to GC.JB. Some states call GC.JB directly, which is the same call.
      /// </summary>
      protected void OP(XPD next)
      {
         GC.JB(next);
      }
   }
}
