/*
 * Guest state that builds the glass table mini game the host announced. It disables input, makes a
 * GlassTableModel with the session's players, and sets a GlassTableGuestEvent with the multiplayer
 * screen factory on the session. Then it sends ReadyToPlayCommand. An acknowledgement switches the
 * view to multiplayer, and a timeout moves to network failed.
 */
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Models.Multiplayer;
using Dalvitro.Unity.TTT.Models.Repositories;
using Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable;
using Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.Domain;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Messages.Dtos;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.EventSelectMenu.GuestStates
{
  public class StartingMiniGameState : GuestBaseState
  {
    public StartingMiniGameState(EventSelectGuestContext context) : base(context)
    {
    }

    /// <summary>
    /// Must be set before Enter, which reads GlassTableDto from it.
    /// </summary>
    public HostReadyToStartGlassTableCommand Command { private get; set; }

    public override void Enter()
    {
      View.DisableInput();

      GlassTableDto dto = Command.GlassTableDto;

      // The first flag is the inverse of the DTO's IsRotated value.
      var model = new GlassTableModel(!dto.IsRotated, Session.Player1,
        Session.Player2, SL.Get<IBatSkinRepo>(), SL.Get<ILuckyDipRepo>(), 
        dto.IsRematch);

      IMultiplayerScreenFactory factory = SL.Get<IScreenFactory>().Multiplayer;

      var @event = new GlassTableGuestEvent(Session, model, factory);

      Session.SetEvent(@event);

      Network.SendWithFeedback(new ReadyToPlayCommand(),
        onAck: View.SwitchToMultiplayer,
        onTimeOut: context.TransitionTo_NetworkFailedState);

      // Runs right after the send starts, without waiting for the acknowledgement.
      View.PrepareToStartEvent();
    }

    public override void NetworkFailed() =>
      context.TransitionTo_NetworkFailedState();
  }
}
