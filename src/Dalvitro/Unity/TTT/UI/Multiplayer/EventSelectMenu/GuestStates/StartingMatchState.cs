/*
 * Guest state that builds the match the host announced. It disables input, makes a MatchModel from
 * the command's MatchDto and the session's players, and sets a GuestMatchEvent on the session.
 * Only after that does it send ReadyToPlayCommand. The view switches to multiplayer only once the
 * host acknowledges.
 */
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Models.Multiplayer;
using Dalvitro.Unity.TTT.Models.Repositories;
using Dalvitro.Unity.TTT.Multiplayer.Match;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Messages.Dtos;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.EventSelectMenu.GuestStates
{
  public class StartingMatchState : GuestBaseState
  {
    public StartingMatchState(EventSelectGuestContext context) : base(context)
    {
    }

    /// <summary>
    /// Must be set before Enter, which reads MatchData from it.
    /// </summary>
    public HostReadyToStartMatchCommand Command { private get; set; }

    public override void Enter()
    {
      View.DisableInput();

      MatchDto dto = Command.MatchData;

      // The rotation flag is the inverse of the DTO's Rotated value.
      var model =
        new MatchModel(dto.Arena, dto.BatId, dto.BestOf, dto.FirstTo,
          !dto.Rotated, dto.TimeOutsAllowed, Session.Player1,
          Session.Player2, SL.Get<IBatSkinRepo>(), SL.Get<ILuckyDipRepo>(),
          dto.IsRematch);

      var @event = new GuestMatchEvent(Session, model);

      Session.SetEvent(@event);

      Network.SendWithFeedback(new ReadyToPlayCommand(),
        onAck: View.SwitchToMultiplayer);
    }

    public override void NetworkFailed() =>
      context.TransitionTo_NetworkFailedState();
  }
}
