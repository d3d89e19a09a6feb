/*
 * Defines the states for PIE's machine. BB, CB and DB answer a hit, a tick (DE) and a finished
 * drop. GB and HB are the entry and exit that SwitchTo calls, wrapping the protected EB and FB.
 * Each state acts only by calling back into its MIE owner or posting a message.
 */
namespace Dalvitro.Unity.TTT.Runtime {
   public abstract class SIE {
      protected readonly MIE owner;

      protected SIE(MIE owner) => this.owner = owner;
      public virtual void BB() { }
      public virtual void CB() { }
      public virtual void DB() { }

      public void GB() => this.EB();
      public void HB() => this.FB();
      protected virtual void EB() { }
      protected virtual void FB() { }
      /// <summary>
      /// Posts a message through ZC.YC.OC; it accepts only reference types implementing AD.
      /// </summary>
      protected static void IB<A>(A message) where A : class, AD => ZC.YC.OC(message);
   }

   public sealed class TIE : SIE {
      public TIE(MIE owner) : base(owner) { }
      public override void CB() {
         this.owner.YD();
         this.owner.SD();
      }

      /// <summary>
      /// Entry and CB do the same thing, so entering primary and each DE tick both reinstall the YD
      /// source and call SD.
      /// </summary>
      protected override void EB() {
         this.owner.YD();
         this.owner.SD();
      }

      protected override void FB() => this.owner.VD();
   }

   public sealed class UIE : SIE {
      /// <summary>
      /// Unlike the other states, it accepts only a PIE.
      /// </summary>
      public UIE(PIE owner) : base(owner) { }
      /// <summary>
      /// A hit while secondary posts NZD, then ends the drop through UD.
      /// </summary>
      public override void BB() {
         IB(new NZD());
         this.owner.UD();
      }
      public override void CB() => this.owner.WD();

      public override void DB() {
         IB(new NZD());
         this.owner.ZD();
      }

      /// <summary>
      /// Entry puts in the XD swing source before TD starts the drop. Exit calls RD, which detaches
      /// the drop without posting ILB.
      /// </summary>
      protected override void EB() {
         this.owner.XD();
         this.owner.TD();
      }

      protected override void FB() => this.owner.RD();
   }

   public sealed class VIE : SIE {
      public VIE(MIE owner) : base(owner) { }
      public override void CB() => this.owner.WD();
   }
}
