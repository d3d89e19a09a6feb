/*
 * Extends ScreenFactory so that its Multiplayer factory is an NQD and its TempWidgets factory is
 * built from the widget and common factories.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
   using System;
   using System.Runtime.CompilerServices;
   using Dalvitro.Unity.TTT.UI;

   public class OQD : ScreenFactory
   {
      public OQD(UPF factories) : base(factories)
      {
         base.Multiplayer = new NQD(factories.Multiplayer, factories.Arena);
         base.TempWidgets = new TempWidgetFactory(factories.Widget, factories.Common);
      }

      protected sealed class NQD : MultiplayerScreenFactory
      {
         public NQD(VPF multiplayer, FXE arena) : base(multiplayer, arena)
         {
         }

         /// <summary>
         /// WPD.DE builds the lobby service from player1 and the discovery-aborted, host and guest
         /// callbacks. FRD wraps the same player1, and ERD combines that model, the service, the
         /// lobby translations, the back button and the player card.
         /// </summary>
         public override QZ CreateOnlineLobby(FW backButton, WX player1, NAB playerCard, Action onDiscoveryAborted, Action<IBB> onPairedAsHost, Action<HBB> onPairedAsGuest, OU matchMaker)
         {
            SPD lobbyService = WPD.DE(player1, onDiscoveryAborted, onPairedAsHost, onPairedAsGuest);
            FRD lobbyModel = new FRD(player1);

            return new ERD(lobbyModel, lobbyService, translations.Lobby, backButton, playerCard);
         }
      }
   }
}
