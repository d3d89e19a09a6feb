 /*
  * Drives the online multiplayer lobby as a state machine. OnlineLobbyStateManager takes five
  * events from IOnlineLobbyReferences, one InvitationResponsePayload subscription and its public
  * calls, and forwards each one to the state that OnlineLobbyContext currently holds. Each state
  * reacts only to the hooks it overrides and moves on through Context.SetState, which exits the
  * old state before it enters the new one. The machine begins in DisconnectedState, and most
  * message and failure states lead back to DetermineQualityState, the lobby hub. The interfaces at
  * the end describe the server client, the UI references and the platform services these states
  * call.
  */
 using System;
 using System.Collections.Generic;
 using UnityEngine;
 using Dalvitro.Configuration;
 using Dalvitro.Unity.TTT;
 using Dalvitro.Unity.TTT.API;
 using Dalvitro.Unity.TTT.Multiplayer;
 using Lanrimex.Unity.Core;

 namespace Dalvitro.Unity.TTT.Runtime
 {
     /// <summary>
     /// Holds the single current state and the services the states reach through it. The manager
     /// builds it after assigning References, so any state entered from this constructor can
     /// already use References.
     /// </summary>
     public sealed class OnlineLobbyContext : IDisposable
     {
         private readonly IGameSDK _sdk;

         private readonly OnlineLobbyStateManager _stateManager;

         /// <summary>
         /// Null only until the constructor's SetState call, so the other members can assume a
         /// current state exists.
         /// </summary>
         private OnlineLobbyState _currentState;

         public IOnlineLobbyReferences References
         {
             get { return this._stateManager.References; }
         }

         public IGameSDK Sdk
         {
             get { return this._sdk; }
         }

         public OnlineLobbyStateManager StateManager
         {
             get { return this._stateManager; }
         }

         public OnlineLobbyState CurrentState
         {
             get { return this._currentState; }
         }

         /// <summary>
         /// Returns whatever the manager's Service holds. That value is assigned through the
         /// explicit IOnlineLobbyStateManager.Client setter, so any state that calls Client needs
         /// that setter to have run first.
         /// </summary>
         public IGameServerClient Client
         {
             get { return this._stateManager.Service; }
         }

         public OnlineLobbyContext(OnlineLobbyStateManager stateManager, IGameSDK sdk)
         {
             this._sdk = sdk;
             this._stateManager = stateManager;
             this.SetState(new DisconnectedState(this));
         }

         /// <summary>
         /// Exits the current state without replacing it. This is the point where the state's
         /// timers and widgets are released.
         /// </summary>
         public void Dispose()
         {
             Log.Info("> Disposing of OnlineLobbyContext", new object[0]);
             this._currentState.Exit();
         }

         public void Refresh()
         {
         }

         /// <summary>
         /// Exit runs on the old state before the field is reassigned. A timer owned by the old
         /// state is therefore disposed before the new state's Enter can start its own, and a late
         /// callback from the old state has no disposed resources to touch.
         /// </summary>
         public void SetState(OnlineLobbyState state)
         {
             if(this._currentState != null)
             {
                 this._currentState.Exit();
             }
             this._currentState = state;
             this._currentState.Enter();
         }
     }

     /// <summary>
     /// The public entry point. It turns UI events, server payloads and caller actions into calls
     /// on the current state, and it also carries out the room and invitation operations that
     /// states ask for.
     /// </summary>
     public sealed class OnlineLobbyStateManager : PositionableScriptableBehaviour<IGameServerClient>, IOnlineLobbyStateManager, IDisposable
     {
         /// <summary>
         /// Caller-supplied callback. It runs as the last step after a room is created, both from
         /// CreateRoom and QuickMatch and from the invitation cancel paths.
         /// </summary>
         private readonly Action _cancelSearch;

         private readonly OnlineLobbyContext _context;

         private readonly IMatchmakerLoader _loader;

         private readonly Action<IMatchInvitationDetails> _notifyMatchInvitation;

         private readonly Action<IMatchInvitation> _notifyMatchInvitationResponse;

         private IOnlineLobbyReferences _references;

         /// <summary>
         /// References must be assigned before the context is created, because the context enters
         /// its first state from its own constructor. Events are wired only after that, so no
         /// handler can run while _context is still null.
         /// </summary>
         private OnlineLobbyStateManager(IGameSDK gameSDK, Action cancelSearch, Action<IMatchInvitation> notifyMatchInvitationResponse, Action<IMatchInvitationDetails> notifyMatchInvitation, IMatchmakerLoader loader, IOnlineLobbyReferences references) : base(false)
         {
             this._cancelSearch = cancelSearch;
             this._notifyMatchInvitationResponse = notifyMatchInvitationResponse;
             this._notifyMatchInvitation = notifyMatchInvitation;
             this._loader = loader;
             this.References = references;
             this._context = new OnlineLobbyContext(this, gameSDK);
             // Each subscription uses a new delegate for the same method. The matching removal in
             // OnDispose still works because delegates with the same target and method compare
             // equal.
             this.References.Created += new Action(this.HandleCreate);
             this.References.CreateTimedOut += new Action(this.HandleCreateTimeOut);
             this.References.QualityForced += new Action<QualityOfService>(this.HandleForceQuality);
             this.References.Cancelled += new Action(this.HandleCancel);
             this.References.QuickMatchJoined += new Action(this.HandleJoinQuickMatch);
             base.Subscribe<InvitationResponsePayload>(new Action<InvitationResponsePayload>(this.HandleMatchInvitationResponse));
         }

         /// <summary>
         /// Gets the loader and the UI references from ServiceLocator. The server client is not
         /// passed here: it is set later through the interface's Client property.
         /// </summary>
         public static IOnlineLobbyStateManager Create(IGameSDK gameSDK, Action cancelSearch, Action<IMatchInvitation> matchResponse, Action<IMatchInvitationDetails> notifyMatchInvitation)
         {
             return new OnlineLobbyStateManager(gameSDK, cancelSearch, matchResponse, notifyMatchInvitation, ServiceLocator.Resolve<IMatchmakerLoader>(), ServiceLocator.Resolve<IOnlineLobbyReferences>());
         }

         public IOnlineLobbyReferences References
         {
             get { return this._references; }
             private set { this._references = value; }
         }

         /// <summary>
         /// Each step has the Action&lt;Action&gt; shape, taking a completion callback, so Chain
         /// can run the service's CreateRoom and then _cancelSearch.
         /// </summary>
         public void CreateRoom()
         {
             Chain.Start(new Action<Action>(base.Service.CreateRoom)).Then(this._cancelSearch).Run(null);
         }

         /// <summary>
         /// Uses System.Version comparison. With a required 2.1 and a current 2.0, the request path
         /// runs, with one callback that stops the matchmaker loader and another that rebuilds the
         /// room. With a required version at or below the current one, the invitation is sent
         /// directly and the room is rebuilt when it completes. onCancel runs first on every path.
         /// </summary>
         public void SendInvitation(string userToInvite, Version requiredVersion, Action onCancel)
         {
             if(requiredVersion > VersionInfo.Current)
             {
                 base.Service.RequestSendJoinRoomInvitation(userToInvite, () =>
                 {
                     onCancel();
                     this._loader.StopMatchmakerLoading();
                 }, () =>
                 {
                     onCancel();
                     this.Service.CreateRoom(this._cancelSearch);
                 });
                 return;
             }
             base.Service.SendJoinRoomInvitation(userToInvite, () =>
             {
                 onCancel();
                 this.Service.CreateRoom(this._cancelSearch);
             });
         }

         /// <summary>
         /// Three steps in sequence: the service's QuickMatch, then CreateRoom, then _cancelSearch,
         /// each started from the previous step's completion callback.
         /// </summary>
         public void QuickMatch()
         {
             Chain.Start(new Action<Action>(base.Service.QuickMatch)).Then(new Action<Action>(base.Service.CreateRoom)).Then(this._cancelSearch).Run(null);
         }

         /// <summary>
         /// This and the other public forwarders do nothing when the current state does not
         /// override the matching hook.
         /// </summary>
         public void Start()
         {
             this._context.CurrentState.Start();
         }

         public void RespondToInvitation(IMatchInvitationDetails invite)
         {
             base.Service.ResponseInvitation(invite.InvitationId, () => this._notifyMatchInvitation(invite));
         }

         /// <summary>
         /// Writes Status into the passed invitation's Reply before sending, so the caller's object
         /// is changed. _notifyMatchInvitationResponse receives that changed object once the
         /// service completes.
         /// </summary>
         public void AcceptInvitation(IMatchInvitation match)
         {
             match.Reply.Status = 1;
             base.Service.ResponseInvitation(match.InvitationId, () => this._notifyMatchInvitationResponse(match));
         }

         public void ShowInvitations()
         {
             this._context.CurrentState.ShowInvitations();
         }

         public void Back()
         {
             this._context.CurrentState.Back();
         }

         public void ValidateLocation()
         {
             this._context.CurrentState.ValidateLocation();
         }

         public void CreateGame()
         {
             this._context.CurrentState.CreateGame();
         }

         public void Connected()
         {
             this._context.CurrentState.Connected();
         }

         /// <summary>
         /// Removes the same five handlers added in the constructor, then disposes the context,
         /// which exits the current state.
         /// </summary>
         protected override void OnDispose()
         {
             this.References.Created -= new Action(this.HandleCreate);
             this.References.CreateTimedOut -= new Action(this.HandleCreateTimeOut);
             this.References.QualityForced -= new Action<QualityOfService>(this.HandleForceQuality);
             this.References.Cancelled -= new Action(this.HandleCancel);
             this.References.QuickMatchJoined -= new Action(this.HandleJoinQuickMatch);
             this._context.Dispose();
         }

         private void HandleCreate()
         {
             this._context.CurrentState.GameCreate();
         }

         private void HandleCreateTimeOut()
         {
             this._context.CurrentState.GameCreateTimeOut();
         }

         private void HandleForceQuality(QualityOfService requiredQuality)
         {
             this._context.CurrentState.GameForceQuality(requiredQuality);
         }

         private void HandleMatchInvitationResponse(InvitationResponsePayload invite)
         {
             this._context.CurrentState.MatchInvitationResponded();
         }

         private void HandleCancel()
         {
             this._context.CurrentState.GameCancel();
         }

         private void HandleJoinQuickMatch()
         {
             this._context.CurrentState.JoinQuickMatch();
         }

         /// <summary>
         /// Explicit implementation, so callers that hold only the interface can set the service.
         /// It has to be set before Start, because DisconnectedState.Start may call QuickMatch on
         /// it.
         /// </summary>
         IGameServerClient IOnlineLobbyStateManager.Client
         {
             set
             {
                 base.Service = value;
             }
         }
     }

     /// <summary>
     /// Every hook is an empty virtual, so an event that arrives in a state that does not expect it
     /// is ignored and leaves the state unchanged.
     /// </summary>
     public abstract class OnlineLobbyState : Lanrimex.Core.AbstractState
     {
         protected readonly OnlineLobbyContext Context;

         protected OnlineLobbyState(OnlineLobbyContext context)
         {
             this.Context = context;
         }

         public virtual void GameCreate()
         {
         }

         public virtual void GameCreateTimeOut()
         {
         }

         public virtual void Back()
         {
         }

         public virtual void GameForceQuality(QualityOfService requiredQuality)
         {
         }

         public virtual void MatchInvitationResponded()
         {
         }

         public virtual void Enter()
         {
         }

         public virtual void GameCancel()
         {
         }

         public virtual void JoinQuickMatch()
         {
         }

         public virtual void Exit()
         {
         }

         public virtual void Start()
         {
         }

         public virtual void ShowInvitations()
         {
         }

         public virtual void ValidateLocation()
         {
         }

         public virtual void CreateGame()
         {
         }

         public virtual void Connected()
         {
         }

         /// <summary>
         /// Same effect as Context.SetState, which several subclasses call directly.
         /// </summary>
         protected void ChangeState(OnlineLobbyState state)
         {
             this.Context.SetState(state);
         }
     }

     /// <summary>
     /// Shows the match-found message and returns to the lobby hub once the message is closed.
     /// </summary>
     public sealed class HandleMatchFoundState : OnlineLobbyState
     {
         public HandleMatchFoundState(OnlineLobbyContext context) : base(context)
         {
         }

         public override void Enter()
         {
             // The message is shown only after a Delay of 0.1, not inside Enter itself.
             Delay.For(0.1f).Then(new Action(this.ShowMessage));
         }

         private void ShowMessage()
         {
             this.Context.Client.ShowMatchFoundMessage(new Action(this.ReturnToLobby));
         }

         private void ReturnToLobby()
         {
             this.ChangeState(new DetermineQualityState(this.Context));
         }
     }

     /// <summary>
     /// Shows the create-failure message through a chain, and the return to the lobby hub runs as
     /// that message's completion step.
     /// </summary>
     public sealed class HandleCreateFailureState : OnlineLobbyState
     {
         public HandleCreateFailureState(OnlineLobbyContext context) : base(context)
         {
         }

         public override void Enter()
         {
             Chain.Start(new Action<Action>(this.Context.Client.ShowCreateFailure)).Then(new Action(this.ReturnToLobby)).Run(null);
         }

         private void ReturnToLobby()
         {
             this.ChangeState(new DetermineQualityState(this.Context));
         }
     }

     public sealed class HandleFetchSearchStatusFailureState : OnlineLobbyState
     {
         public HandleFetchSearchStatusFailureState(OnlineLobbyContext context) : base(context)
         {
         }

         public override void Enter()
         {
             Chain.Start(new Action<Action>(this.Context.Client.ShowFetchSearchStatusFailure)).Then(new Action(this.ReturnToLobby)).Run(null);
         }

         private void ReturnToLobby()
         {
             this.ChangeState(new DetermineQualityState(this.Context));
         }
     }

     /// <summary>
     /// Starting state set by the context constructor.
     /// </summary>
     public sealed class DisconnectedState : OnlineLobbyState
     {
         public DisconnectedState(OnlineLobbyContext context) : base(context)
         {
         }

         public override void Start()
         {
             // Unity reports either carrier or local-area reachability as anything other than
             // NotReachable, so either one starts a quick match. With no network the machine goes
             // straight to the lobby hub.
             if(Application.internetReachability != NetworkReachability.NotReachable)
             {
                 this.Context.StateManager.QuickMatch();
                 return;
             }
             this.ChangeState(new DetermineQualityState(this.Context));
         }

         /// <summary>
         /// Begins the game session before it switches, so SearchingForMatchState is entered with a
         /// session already running.
         /// </summary>
         public override void Connected()
         {
             GameServices.Instance.Session.Begin();
             this.ChangeState(new SearchingForMatchState(this.Context));
         }
     }

     public sealed class HandleNoMatchesState : OnlineLobbyState
     {
         public HandleNoMatchesState(OnlineLobbyContext context) : base(context)
         {
         }

         public override void Enter()
         {
             Delay.For(0.1f).Then(new Action(this.ShowMessage));
         }

         private void ShowMessage()
         {
             this.Context.Client.ShowNoMatches(new Action(this.ReturnToLobby));
         }

         private void ReturnToLobby()
         {
             this.ChangeState(new DetermineQualityState(this.Context));
         }
     }

     /// <summary>
     /// Reached from SearchingForMatchState when a game is created. It shows the try-again message
     /// and then returns to the hub.
     /// </summary>
     public sealed class HandleTryAgainState : OnlineLobbyState
     {
         public HandleTryAgainState(OnlineLobbyContext context) : base(context)
         {
         }

         public override void Enter()
         {
             Chain.Start(new Action<Action>(this.Context.Client.ShowTryAgain)).Then(new Action(this.ReturnToLobby)).Run(null);
         }

         private void ReturnToLobby()
         {
             this.ChangeState(new DetermineQualityState(this.Context));
         }
     }

     public sealed partial class LaunchMatchState : OnlineLobbyState
     {
         /// <summary>
         /// Built in the constructor, but it starts working only in Enter and is disposed in Exit.
         /// </summary>
         private readonly OnlineLobbyWidgetsCollection _widgets;

         private readonly ILobbyStateConfiguration _configuration;

         /// <summary>
         /// Deadline that sends the state to the fetch-failure path if nothing else has changed the
         /// state first.
         /// </summary>
         private CountdownTimer _goToSerarchingTimer;

         public LaunchMatchState(OnlineLobbyContext context, ILobbyStateConfiguration configuration) : base(context)
         {
             this._configuration = configuration;
             Matchmaker matchmaker = MatchmakerConfiguration.GetMatchmaker(context.Sdk);
             Matchmaker matchmaker2 = matchmaker;
             Action<Matchmaker, Version> onDifferentVersion = new Action<Matchmaker, Version>(this.HandleDifferentVersion);
             // The arguments are positional: the other-player version handler comes before the
             // local version handler, then create failure, search timeout and successful
             // invitation.
             this._widgets = new OnlineLobbyWidgetsCollection(matchmaker2, new Action<Matchmaker, Version>(this.HandleOtherPlayerDifferentVersion), onDifferentVersion, new Action(this.HandleCreateFailure), new Action(this.HandleSearchTimeOut), new Action<string, Version>(this.HandleSuccessfulInvitation));
         }

         public override void Enter()
         {
             this.Context.Client.ShowLaunchingMatch();
             // The widgets get 7 and the fallback timer gets 7.5, so either the widgets' own
             // timeout callback or this timer can end the search. Both lead to
             // HandleSearchTimeOut.
             this._widgets.Initialize(this._configuration, 7);
             this._goToSerarchingTimer = new CountdownTimer(7.5f, new Action(this.HandleSearchTimeOut));
             this._goToSerarchingTimer.Start();
         }

         /// <summary>
         /// Runs on every transition out, so the timer cannot fire after another state has taken
         /// over.
         /// </summary>
         public override void Exit()
         {
             this._widgets.Dispose();
             Disposables.SafeDispose(this._goToSerarchingTimer);
         }

         private void HandleCreateFailure()
         {
             this._configuration.ShowMatchmakerFailedView();
             this.ChangeState(new HandleCreateFailureState(this.Context));
         }

         /// <summary>
         /// The other player's version does not match. This builds invitation details with the
         /// Master role and the minimum version, then moves to a state that sends the response on
         /// entry.
         /// </summary>
         private void HandleOtherPlayerDifferentVersion(Matchmaker matchmaker, Version minimumVersion)
         {
             MatchmakerRequirementMessage outdatedMatchmakerRequirementMessage = MatchmakerConfiguration.GetOutdatedMatchmakerRequirementMessage(matchmaker);
             IMatchInvitationDetails invitation = MatchInvitationDetail.CreateMatchmakerRequestedDifferentVersion(this._configuration, outdatedMatchmakerRequirementMessage, NetworkPlayerType.Master, minimumVersion);
             this.ChangeState(new NotifyOtherPlayerMatchInvitationState(this.Context, invitation));
         }

         /// <summary>
         /// Same as above for the local side, but it builds an IMatchInvitation and moves to the
         /// state that accepts it.
         /// </summary>
         private void HandleDifferentVersion(Matchmaker matchmaker, Version minimumVersion)
         {
             MatchmakerRequirementMessage outdatedMatchmakerRequirementMessage = MatchmakerConfiguration.GetOutdatedMatchmakerRequirementMessage(matchmaker);
             IMatchInvitation invite = MatchInvitation.CreateMatchmakerRequestedDifferentVersion(this._configuration, outdatedMatchmakerRequirementMessage, NetworkPlayerType.Master, minimumVersion);
             this.ChangeState(new AcceptMatchInvitationState(this.Context, invite));
         }

         /// <summary>
         /// Shows the failed view before the transition, so the view is already up when the
         /// fetch-failure message is chained.
         /// </summary>
         private void HandleSearchTimeOut()
         {
             this._configuration.ShowMatchmakerFailedView();
             this.ChangeState(new HandleFetchSearchStatusFailureState(this.Context));
         }
     }

     /// <summary>
     /// Shows the search panel. A create event leads to the try-again message, and a create timeout
     /// starts a search and then waits for a response without a timer.
     /// </summary>
     public sealed class SearchingForMatchState : OnlineLobbyState
     {
         public SearchingForMatchState(OnlineLobbyContext context) : base(context)
         {
         }

         public override void GameCreate()
         {
             this.ChangeState(new HandleTryAgainState(this.Context));
         }

         public override void GameCreateTimeOut()
         {
             this.Context.Client.StartSearch();
             this.ChangeState(new WaitingForInvitationResponseState(this.Context, null));
         }

         /// <summary>
         /// Recreates the room but keeps this state. The next event decides where the machine goes.
         /// </summary>
         public override void Back()
         {
             this.Context.StateManager.CreateRoom();
         }

         public override void Enter()
         {
             this.Context.References.ShowSearchPanel();
         }
     }

     /// <summary>
     /// Shows the location panel. It leaves on the same create and create-timeout events as the
     /// search state, but a create event returns to the hub instead of showing try-again.
     /// </summary>
     public sealed class ValidateLocationPermissionsState : OnlineLobbyState
     {
         public ValidateLocationPermissionsState(OnlineLobbyContext context) : base(context)
         {
         }

         public override void GameCreate()
         {
             this.Context.SetState(new DetermineQualityState(this.Context));
         }

         public override void GameCreateTimeOut()
         {
             this.Context.Client.StartSearch();
             this.Context.SetState(new WaitingForInvitationResponseState(this.Context, null));
         }

         public override void Enter()
         {
             this.Context.References.ShowLocationPanel();
         }
     }

     /// <summary>
     /// The lobby hub that most paths return to. Entering it shows the lobby, and from here the
     /// player can pick invitations, location validation or game creation.
     /// </summary>
     public sealed class DetermineQualityState : OnlineLobbyState
     {
         public DetermineQualityState(OnlineLobbyContext context) : base(context)
         {
         }

         /// <summary>
         /// Like SearchingForMatchState, this rebuilds the room without changing state.
         /// </summary>
         public override void Back()
         {
             this.Context.StateManager.CreateRoom();
         }

         public override void Enter()
         {
             this.Context.Client.ShowLobby();
         }

         public override void ShowInvitations()
         {
             this.ChangeState(new WaitingForInvitationState(this.Context));
         }

         public override void ValidateLocation()
         {
             this.ChangeState(new ValidateLocationPermissionsState(this.Context));
         }

         public override void CreateGame()
         {
             this.ChangeState(new WaitingForInvitationResponseWhileInCreatingState(this.Context));
         }
     }

     /// <summary>
     /// Shows the creating panel. A create timeout calls StartCreating before it waits for a
     /// response.
     /// </summary>
     public sealed class WaitingForInvitationResponseWhileInCreatingState : OnlineLobbyState
     {
         public WaitingForInvitationResponseWhileInCreatingState(OnlineLobbyContext context) : base(context)
         {
         }

         public override void GameCreate()
         {
             this.Context.SetState(new DetermineQualityState(this.Context));
         }

         public override void GameCreateTimeOut()
         {
             this.Context.Client.StartCreating();
             this.Context.SetState(new WaitingForInvitationResponseState(this.Context, null));
         }

         public override void Enter()
         {
             this.Context.References.ShowCreatingPanel();
         }
     }

     /// <summary>
     /// Waits for the outcome of a search, a create or an invitation. A forced quality launches a
     /// match, an invitation response or a quick-match join shows match found, a cancel shows no
     /// matches, and a create event or Back returns to the hub.
     /// </summary>
     public sealed class WaitingForInvitationResponseState : OnlineLobbyState
     {
         /// <summary>
         /// With null, no timer is created and only events can move the state on. Every
         /// construction in this file passes null.
         /// </summary>
         private readonly float? _timeout;

         private CountdownTimer _invitationResponseTimer;

         public WaitingForInvitationResponseState(OnlineLobbyContext context, float? timeout = null) : base(context)
         {
             this._timeout = timeout;
         }

         public override void GameCreate()
         {
             this.Context.SetState(new DetermineQualityState(this.Context));
         }

         public override void Back()
         {
             this.Context.SetState(new DetermineQualityState(this.Context));
         }

         public override void GameForceQuality(QualityOfService requiredQuality)
         {
             // Combines the forced quality with default settings, a default presenter and a fixed
             // constant into the configuration that LaunchMatchState reads.
             LobbyStateConfiguration configuration = new LobbyStateConfiguration(requiredQuality, new DefaultMatchSettings(), new DefaultMatchPresenter(), 3498193412u);
             this.Context.SetState(new LaunchMatchState(this.Context, configuration));
         }

         public override void MatchInvitationResponded()
         {
             this.Context.SetState(new HandleMatchFoundState(this.Context));
         }

         public override void Enter()
         {
             if(this._timeout.HasValue)
             {
                 // The timer lives only while this state is current: Exit disposes it.
                 this._invitationResponseTimer = Disposables.Attach<CountdownTimer>(new CountdownTimer(this._timeout.Value, new Action(this.HandleTimeOut)), this);
                 this._invitationResponseTimer.Start();
             }
             // Shown whether or not a timer was started.
             this.Context.Client.ShowWaitingForResponse();
         }

         public override void GameCancel()
         {
             this.Context.SetState(new HandleNoMatchesState(this.Context));
         }

         public override void JoinQuickMatch()
         {
             this.ChangeState(new HandleMatchFoundState(this.Context));
         }

         public override void Exit()
         {
             Disposables.SafeDispose(this._invitationResponseTimer);
         }

         private void HandleTimeOut()
         {
             this.Context.SetState(new DetermineQualityState(this.Context));
         }
     }

     /// <summary>
     /// Shows the invitation panel. A create timeout starts waiting for an invitation and then
     /// waits for a response without a timer.
     /// </summary>
     public sealed class WaitingForInvitationState : OnlineLobbyState
     {
         public WaitingForInvitationState(OnlineLobbyContext context) : base(context)
         {
         }

         public override void GameCreate()
         {
             this.Context.SetState(new DetermineQualityState(this.Context));
         }

         public override void GameCreateTimeOut()
         {
             this.Context.Client.StartWaitingForInvitation();
             this.Context.SetState(new WaitingForInvitationResponseState(this.Context, null));
         }

         public override void Enter()
         {
             this.Context.References.ShowInvitationPanel();
         }
     }

     /// <summary>
     /// Overrides only Enter, so while it is current every forwarded event is ignored. Any later
     /// move depends on what the notify callback does.
     /// </summary>
     public sealed class NotifyOtherPlayerMatchInvitationState : OnlineLobbyState
     {
         private readonly IMatchInvitationDetails _invitation;

         public NotifyOtherPlayerMatchInvitationState(OnlineLobbyContext context, IMatchInvitationDetails invitation) : base(context)
         {
             this._invitation = invitation;
         }

         public override void Enter()
         {
             this.Context.StateManager.RespondToInvitation(this._invitation);
         }
     }

     /// <summary>
     /// Enter accepts the invitation, which changes its reply status. Every later event is ignored
     /// here as well.
     /// </summary>
     public sealed class AcceptMatchInvitationState : OnlineLobbyState
     {
         private readonly IMatchInvitation _invite;

         public AcceptMatchInvitationState(OnlineLobbyContext context, IMatchInvitation invite) : base(context)
         {
             this._invite = invite;
         }

         public override void Enter()
         {
             this.Context.StateManager.AcceptInvitation(this._invite);
         }
     }

     /// <summary>
     /// The surface Create returns. Client must be assigned before Start.
     /// </summary>
     public interface IOnlineLobbyStateManager : IDisposable
     {
         IGameServerClient Client { set; }

         void Start();

         void ShowInvitations();

         void Back();

         void ValidateLocation();

         void CreateGame();

         void Connected();
     }

     /// <summary>
     /// A refreshable count source.
     /// </summary>
     public interface IOnlineLobbyIndicator
     {
         void Refresh();

         int GetCount();
     }

     /// <summary>
     /// The UI side of the lobby. The manager listens to its five events, and state Enter methods
     /// call its panel methods.
     /// </summary>
     public interface IOnlineLobbyReferences
     {
         event Action Created;

         event Action CreateTimedOut;

         event Action<QualityOfService> QualityForced;

         event Action Cancelled;

         event Action QuickMatchJoined;

         void ShowLocationPanel();

         void ShowSearchPanel();

         void ShowCreatingPanel();

         void ShowInvitationPanel();
     }

     /// <summary>
     /// Adds a start call to the loader, whose stop call LaunchMatch-related invitation paths use
     /// through the manager.
     /// </summary>
     public interface IMatchmakerLoadingView : IMatchmakerLoader
     {
         void StartMatchmakerLoading();
     }

     /// <summary>
     /// Platform sign-in, rooms, messaging, invitations, achievements and leaderboards, with events
     /// for each asynchronous outcome.
     /// </summary>
     public interface IMultiplayerPlatform : IPlatformService
     {
         event Action SignedIn;

         event Action SignInFailed;

         event Action SignedOut;

         event Action RoomCreated;

         event Action RoomCreateFailed;

         event Action RoomConnected;

         event Action RoomDisconnected;

         event Action PeerJoined;

         event Action PeerLeft;

         /// <summary>
         /// Raw message payload, passed on as received.
         /// </summary>
         event Action<byte[]> MessageReceived;

         event Action InvitationReceived;

         event Action InvitationAccepted;

         event Action MatchCancelled;

         void SignIn();

         string GetPlayerId();

         void SignOut();

         bool IsSignedIn();

         bool IsInRoom();

         void CreateQuickMatch();

         void CreateWithInvitationScreen();

         void AcceptInvitation();

         void DeclineInvitation();

         void ShowInvitationInbox();

         void LeaveRoom();

         void SendMessage(byte[] data);

         void ShowAchievements();

         void ShowLeaderboards();

         void UnlockAchievement(string achievementId);

         void InvitePlayers(string[] playerIds);

         void SubmitScore(string leaderboardId, int score);
     }

     /// <summary>
     /// Social login, friends and invitations, with results delivered through events.
     /// </summary>
     public interface ISocialPlatform
     {
         event Action Initialized;

         event Action<IList<IFriend>> FriendsLoaded;

         event Action<IList<string>> InvitableFriendsLoaded;

         event Action LoggedIn;

         event Action LoginFailed;

         event Action LoggedOut;

         event Action<ISocialInvitation> InvitationReceived;

         event Action<string> InvitationSent;

         bool IsLoggedIn
         {
             get;
         }

         void Login();

         void Invite(string friendId);

         void Logout();

         void LoadFriends();
     }

     /// <summary>
     /// Server operations used by the manager and the states. Each method that takes an Action
     /// calls it on completion or close, which lets Chain sequence them.
     /// </summary>
     public interface IGameServerClient : IRemoteService, IPayloadSource, IDisposable
     {
         void CreateRoom(Action onComplete);

         void ShowLobby();

         void ShowMatchFoundMessage(Action onClosed);

         void ShowCreateFailure(Action onClosed);

         void ShowNoMatches(Action onClosed);

         void ShowTryAgain(Action onClosed);

         void ShowLaunchingMatch();

         void QuickMatch(Action onComplete);

         /// <summary>
         /// Used only when a newer version is required. The two callbacks correspond to the accept
         /// and decline outcomes.
         /// </summary>
         void RequestSendJoinRoomInvitation(string userToInvite, Action onAccepted, Action onDeclined);

         void SendJoinRoomInvitation(string userToInvite, Action onComplete);

         void ResponseInvitation(IGameSDK invitationId, Action onComplete);

         void ShowFetchSearchStatusFailure(Action onClosed);

         void StartSearch();

         void StartWaitingForInvitation();

         void StartCreating();

         void ShowWaitingForResponse();
     }
 }
