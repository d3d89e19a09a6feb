/*
 * Connects the online lobby to a set of XPD states through an RPD executor. The constructor
 * subscribes to the five QOD repository events and to FZD game messages, and each of these, like
 * the public SD, TD, UD, VD, WD and XD calls, is forwarded to one hook on executor.GB. The
 * remaining public methods act on the QPD assigned through SPD.RD, ending discovery or completing
 * a pairing. QD removes the five repository subscriptions and disposes the executor.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
   using System;

   public sealed class WPD : ZZB<QPD>, SPD, IDisposable
   {
      private readonly Action onDiscoveryAborted;
      private readonly RPD executor;
      private readonly YU player1CardRepository;
      private readonly Action<HBB> onPairedAsGuest;
      private readonly Action<IBB> onPairedAsHost;

      /// <summary>
      /// Only DE calls this private constructor, and it supplies the card repository and QOD from
      /// MD.DB.
      /// </summary>
      private WPD(WX player1, Action onDiscoveryAborted, Action<IBB> onPairedAsHost, Action<HBB> onPairedAsGuest, YU player1CardRepository, QOD repository) : base(false)
      {
         this.onDiscoveryAborted = onDiscoveryAborted;
         this.onPairedAsHost = onPairedAsHost;
         this.onPairedAsGuest = onPairedAsGuest;
         this.player1CardRepository = player1CardRepository;
         this.EE = repository;

         // The executor is created before the subscriptions below, because every handler forwards
         // to executor.GB.
         executor = new RPD(this, player1);

         EE.FC += OnServiceFailed;
         EE.GC += OnServiceReady;
         EE.HC += OnConnected;
         EE.IC += OnDisconnected;
         EE.JC += OnConnectionLost;

         // Every FZD message is forwarded as a PM call on executor.GB.
         base.BE<FZD>(OnGameMessage);
      }

      public static SPD DE(WX player1, Action onDiscoveryAborted, Action<IBB> onPairedAsHost, Action<HBB> onPairedAsGuest)
      {
         return new WPD(player1, onDiscoveryAborted, onPairedAsHost, onPairedAsGuest, MD.DB<YU>(), MD.DB<QOD>());
      }

      public QOD EE
      {
         get;
         private set;
      }

      /// <summary>
      /// Runs RD.AP as the first step of a KC chain, with onDiscoveryAborted as the next step.
      /// </summary>
      public void FE()
      {
         KC.EB(base.RD.AP).GB(this.onDiscoveryAborted).FB(null);
      }

      public void GE(String peerName, Version version, Action onCompleted)
      {
         // A peer whose version is above SOB.UB goes through BS, which has two outcomes; any other
         // peer goes through CS. For a newer peer, success calls onCompleted and then
         // player1CardRepository.JB, while failure calls onCompleted and then RD.AP with
         // onDiscoveryAborted. CS uses only that failure-style path.
         if (version > SOB.UB)
         {
            base.RD.BS(peerName, () =>
            {
               onCompleted();
               player1CardRepository.JB();
            }, () =>
            {
               onCompleted();
               RD.AP(onDiscoveryAborted);
            });
            return;
         }

         base.RD.CS(peerName, () =>
         {
            onCompleted();
            RD.AP(onDiscoveryAborted);
         });
      }

      /// <summary>
      /// Works like FE but puts RD.AS first, so the order is AS, then AP, then onDiscoveryAborted.
      /// </summary>
      public void HE()
      {
         KC.EB(base.RD.AS).GB(base.RD.AP).GB(this.onDiscoveryAborted).FB(null);
      }

      public void SD()
      {
         executor.GB.UM();
      }

      public void IE(HBB pairing)
      {
         base.RD.DS(pairing.RB, () => onPairedAsGuest(pairing));
      }

      /// <summary>
      /// Unlike IE, the host path sets pairing.QB.VB to 1 before DS runs with the pairing's RB. The
      /// host callback fires inside the DS callback.
      /// </summary>
      public void JE(IBB pairing)
      {
         pairing.QB.VB = (Byte)1;
         base.RD.DS(pairing.RB, () => onPairedAsHost(pairing));
      }

      public void TD()
      {
         executor.GB.VM();
      }

      public void UD()
      {
         executor.GB.NM();
      }

      public void VD()
      {
         executor.GB.WM();
      }

      public void WD()
      {
         executor.GB.YM();
      }

      public void XD()
      {
         executor.GB.ZM();
      }

      /// <summary>
      /// Removes the same five repository handlers the constructor added, then disposes the
      /// executor.
      /// </summary>
      protected override void QD()
      {
         EE.FC -= OnServiceFailed;
         EE.GC -= OnServiceReady;
         EE.HC -= OnConnected;
         EE.IC -= OnDisconnected;
         EE.JC -= OnConnectionLost;

         executor.Dispose();
      }

      private void OnServiceFailed()
      {
         executor.GB.LM();
      }

      private void OnServiceReady()
      {
         executor.GB.MM();
      }

      private void OnConnected(KXF connection)
      {
         executor.GB.OM(connection);
      }

      private void OnGameMessage(FZD message)
      {
         executor.GB.PM();
      }

      private void OnDisconnected()
      {
         executor.GB.RM();
      }

      private void OnConnectionLost()
      {
         executor.GB.SM();
      }

      /// <summary>
      /// As an explicit SPD implementation, this setter is reachable only through an SPD reference,
      /// and it replaces the base RD.
      /// </summary>
      QPD SPD.RD
      {
         set
         {
            base.RD = value;
         }
      }
   }
}
