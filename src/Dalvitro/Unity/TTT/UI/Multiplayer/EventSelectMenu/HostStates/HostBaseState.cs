/*
 * Base for the host side of the event selection state machine. Each state keeps the shared
 * EventSelectHostContext and reaches the presenter, session, network and view through it. Every
 * handler, including Enter and Leave, is empty by default, so any event a state does not override
 * is ignored. The waiting states override Leave to clear their command.
 */
using Dalvitro.Unity.TTT.Models.Multiplayer;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.EventSelectMenu.HostStates
{
  public abstract class HostBaseState
  {
    protected readonly EventSelectHostContext context;

    protected HostBaseState(EventSelectHostContext context)
    {
      this.context = context;
    }

    protected IDisposer DisposeToken => Presenter.DisposeToken;
    protected INetwork Network => Session.Network;
    protected EventSelectHostPresenter Presenter => context.Presenter;
    protected IHostSession Session => Presenter.Session;
    protected IEventSelectHostPresentable View => Presenter.View;

    public virtual void P1RequestedDisconnect() { }

    public virtual void Enter() { }

    public virtual void Leave() { }

    public virtual void NetworkFailed() { }

    public virtual void P2Disconnected() { }

    public virtual void P2ReadyToPlay() { }

    public virtual void PlayVersusRequested(VsConfigData data, bool isRematch)
    {
    }

    public virtual void PlayMiniGameRequested(bool isRematch)
    {
    }
  }
}
