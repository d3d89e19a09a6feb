/*
 * Runs a PKE handshake over the given session. QM calls GC.HB.ZR, starts the handshake with the
 * value 7, and starts a 7.5f SG timer that also leads to OnTimeout. The handshake callbacks choose
 * the next state: a guest pairing builds an HBB through XHE and moves to LQD, while a host pairing
 * builds an IBB through YHE and moves to MQD. Rejection and timeout first call session.GC and then
 * move to AQD or BQD. TM disposes the handshake and passes the timer to IJ.AB.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
   using System;
   using System.CodeDom.Compiler;

   public sealed partial class IQD : XPD
   {
      private readonly PKE handshake;
      private readonly OCB session;

      private SG timer;

      public IQD(RPD executor, OCB session) : base(executor)
      {
         this.session = session;

         MME identity = GIE.AB(executor.EB);

         handshake = new PKE(identity, new Action<MME, Version>(OnPairedAsGuest), new Action<MME, Version>(OnPairedAsHost), OnRejected, OnTimeout, UP);
      }

      public override void QM()
      {
         GC.HB.ZR();

         handshake.LB(this.session, 7);

         timer = new SG(7.5f, OnTimeout);
         timer.MB();
      }

      public override void TM()
      {
         handshake.Dispose();
         IJ.AB(timer);
      }

      private void OnRejected()
      {
         this.session.GC();
         OP(new AQD(GC));
      }

      /// <summary>
      /// Both pairing callbacks look up the profile from the identity the handshake reports, and
      /// both pass FZ.Pass with the reported version.
      /// </summary>
      private void OnPairedAsGuest(MME identity, Version version)
      {
         VHE profile = GIE.BB(identity);

         HBB pairing = XHE.AC(this.session, profile, FZ.Pass, version);

         OP(new LQD(GC, pairing));
      }

      private void OnPairedAsHost(MME identity, Version version)
      {
         VHE profile = GIE.BB(identity);

         IBB pairing = YHE.AC(this.session, profile, FZ.Pass, version);

         OP(new MQD(GC, pairing));
      }

      private void OnTimeout()
      {
         this.session.GC();
         OP(new BQD(GC));
      }
   }
}
