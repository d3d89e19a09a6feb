/*
 * Base for the guest side of the event selection state machine. Each state holds the shared
 * EventSelectGuestContext and reaches the presenter, session, network and view through it. It
 * overrides only the events it reacts to. Every handler here does nothing by default, so a state
 * that does not override an event ignores it, including Enter.
 */
using Dalvitro.Unity.TTT.Models.Multiplayer;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.EventSelectMenu.GuestStates
{
  public abstract class GuestBaseState
  {
    protected readonly EventSelectGuestContext context;

    protected GuestBaseState(EventSelectGuestContext context)
    {
      this.context = context;
    }

    protected IDisposer DisposeToken => Presenter.DisposeToken;
    protected INetwork Network => Session.Network;
    protected EventSelectGuestPresenter Presenter => context.Presenter;
    protected IGuestSession Session => Presenter.Session;
    protected IEventSelectGuestPresentable View => Presenter.View;

    public virtual void Enter()
    {
    }

    public virtual void HostReadyToStartTheMatch(
      HostReadyToStartMatchCommand cmd)
    {
    }

    public virtual void HostReadyToStartTheMiniGame(
      HostReadyToStartGlassTableCommand cmd)
    {
    }

    public virtual void NetworkFailed()
    {
    }

    public virtual void P1RequestsDisconnect()
    {
    }

    public virtual void Player2Disconnected()
    {
    }
  }
}
