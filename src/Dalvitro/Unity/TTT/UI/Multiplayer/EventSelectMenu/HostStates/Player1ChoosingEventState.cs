/*
 * Host state where player 1 picks what to play, with input enabled. Either request builds a model
 * and a host event and sets the event on the session. It then wraps the model, mapped to a DTO, in
 * a host ready command and hands the command to the matching waiting state, which sends it.
 * Disconnect requests, network failure and player 2 leaving move to their own states.
 */
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Models.Multiplayer;
using Dalvitro.Unity.TTT.Models.Repositories;
using Dalvitro.Unity.TTT.Multiplayer;
using Dalvitro.Unity.TTT.Multiplayer.Domain;
using Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable;
using Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.Domain;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Match;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Interfaces.Ui;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.EventSelectMenu.HostStates
{
  public class Player1ChoosingEventState : HostBaseState
  {
    public Player1ChoosingEventState(EventSelectHostContext context) :
      base(context)
    {
    }

    public override void Enter() => View.EnableInput();

    public override void NetworkFailed() =>
      context.TransitionTo_NetworkFailed();

    public override void P1RequestedDisconnect() =>
      context.TransitionTo_ConfirmingDisconnect();

    public override void P2Disconnected() =>
      context.TransitionTo_Player2Disconnected();

    public override void PlayMiniGameRequested(bool isRematch)
    {
      var factory = SL.Get<IScreenFactory>().Multiplayer;
      var hostPlayer = Session.Player1;
      var guestPlayer = Session.Player2;
      var batRepo = SL.Get<IBatSkinRepo>();
      var dipRepo = SL.Get<ILuckyDipRepo>();

      // On the host the first constructor flag is always false for the mini game.
      var model =
        new GlassTableModel(false, hostPlayer, guestPlayer, batRepo, dipRepo,
          isRematch);

      var @event = new GlassTableHostEvent(Session, model, factory);

      Session.SetEvent(@event);

      var cmd = new HostReadyToStartGlassTableCommand(Mappers.ToDto(model));
      context.TransitionTo_WaitingForPlayer2InMiniGame(cmd);
    }

    public override void PlayVersusRequested(VsConfigData data, bool isRematch)
    {
      // A null ArenaId picks a random arena. The integer Random.Range excludes its upper bound, so
      // with MaxArenaId 4 the range (0, 5) gives 0 to 4 inclusive. The chosen or random id then
      // passes through LimitArenaId.
      var arena =
        ArenaData.ForArena(Capabilities.LimitArenaId(
            data.ArenaId ?? UnityEngine.Random.Range(0, Capabilities.Instance.MaxArenaId + 1)));

      // FirstTo is fixed at 11. The flag is a coin toss, true when the random float from 0 to 1 is
      // at least 0.5. Timeouts come from BestOf.
      var matchModel =
        new MatchModel(arena, data.BatId, data.BestOf, 11,
          UnityEngine.Random.Range(0f, 1f) >= 0.5f,
          GetTimeOutsAllowed(data.BestOf), Session.Player1,
          Session.Player2, SL.Get<IBatSkinRepo>(), SL.Get<ILuckyDipRepo>(),
          isRematch);

      var @event = new HostMatchEvent(Session, matchModel);

      Session.SetEvent(@event);

      var cmd = new HostReadyToStartMatchCommand(Mappers.ToDto(matchModel));
      context.TransitionTo_WaitingForPlayer2InMatch(cmd);
    }

    /// <summary>
    /// Maps best of to timeouts allowed: 1 gives 1, 3 gives 2, and any other value, such as 5 or 0,
    /// gives 3.
    /// </summary>
    private static byte GetTimeOutsAllowed(byte bestOf)
    {
      switch (bestOf)
      {
        case 1:
          return 1;
        case 3:
          return 2;
        default:
          return 3;
      }
    }
  }
}
