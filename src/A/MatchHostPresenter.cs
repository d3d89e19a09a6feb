/*
 * Drives the match through a set of state objects, one of which is current at a time. The
 * constructor creates every state with this presenter passed in twice and starts with a VQE. It
 * subscribes handlers on the global BD.AD bus and on the game manager's EventBus, and almost every
 * handler forwards its event to a method on the current State, so the active state decides the
 * response. Goto methods set any inputs on a target state, then switch to it through
 * ChangeToState, which exits the old state before entering the new one. Dispose ends all
 * subscriptions and exits the current state.
 */
namespace A
{
	using System;
	using Dalvitro.Unity.TTT.Runtime;
	using Lanrimex.Core.Diagnostics;

	/// <summary>
	/// The attribute sends this presenter's log output to the match view log file.
	/// </summary>
	[Logger(LogLevels.Debug, "/logs/matchView.log", false, "")]
	public sealed class MatchHostPresenter : QQE, IDisposable, KQE, LQE
	{
		/// <summary>
		/// Holds every subscription made in the constructor, so Dispose releases them all at once.
		/// </summary>
		private readonly VC clDisposer;

		/// <summary>
		/// The current state, and every forwarding handler and completion method calls into
		/// whatever object is stored here.
		/// </summary>
		private KOE State;

		public TQE cnState { get; private set; }

		public UQE eState { get; private set; }

		public Logger dcseState { get; private set; }

		/// <summary>
		/// Gets a reference to the <see cref="IAB"/> wireframe.
		/// </summary>
		public IAB Wireframe { get; private set; }

		public MOE ReturnToState { get; private set; }

		public XQE ArenaResourcesState { get; private set; }

		public WQE InitializeResources { get; private set; }

		public VPE GoToMatchState { get; private set; }

		public JBB EventBus { get; private set; }

		public BRE LoadArenaSceneState { get; private set; }

		public WPE LoadSpinnerState { get; private set; }

		public XPE challengeState { get; private set; }

		public ZPE decisionState { get; private set; }

		public DQE sendMessageState { get; private set; }

		public EQE sendMessageWithRetryState { get; private set; }

		public YPE useActivatableCardState { get; private set; }

		public GQE useActivatableCardWithChallengeState { get; private set; }

		public AAB GameManager { get; private set; }

		public HQE playState { get; private set; }

		/// <summary>
		/// Unlike the other states, this one has a public setter and is not created in the
		/// constructor. OnDisconnecting calls it directly, so it must be assigned before an OAE
		/// event arrives.
		/// </summary>
		public RXE disconnectingState { get; set; }

		public KAB MatchResult { get; private set; }

		public FRE transitionMatchEndState { get; private set; }

		/// <summary>
		/// Constructor.
		/// </summary>
		public MatchHostPresenter(CAB gameManager, IAB wireframe, KAB matchResult)
		{
			GameManager = gameManager;
			// EventBus must be read here, before the subscriptions below that register on it.
			EventBus = GameManager.OB;
			Wireframe = wireframe;
			MatchResult = matchResult;

			cnState = new TQE(this, this);
			challengeState = new XPE(this, this);
			decisionState = new ZPE(this, this);
			eState = new UQE(this, this);
			ReturnToState = new MOE(this, this);
			InitializeResources = new WQE(this, this);
			ArenaResourcesState = new XQE(this, this);
			GoToMatchState = new BQE(this, this, gameManager);
			LoadArenaSceneState = new BRE(this, this);
			LoadSpinnerState = new WPE(this, this);
			sendMessageState = new CRE(this, this);
			sendMessageWithRetryState = new DRE(this, this);
			useActivatableCardState = new YPE(this, this);
			useActivatableCardWithChallengeState = new ERE(this, this);
			playState = new JQE(this, this);
			transitionMatchEndState = new FRE(this, this);
			// The initial state is assigned directly rather than through ChangeToState, so ZB is
			// not called on it here.
			State = new VQE(this, this);
			clDisposer = new VC();

			Dalvitro.Unity.TTT.Runtime.BD.AD.WC<VAE>(OnMatchShutdown, clDisposer);
			Dalvitro.Unity.TTT.Runtime.BD.AD.WC<YAE>(OnUiWrapAnimationCompleteEvent, clDisposer);
			Dalvitro.Unity.TTT.Runtime.BD.AD.WC<ABE>(OnMessageRetriesUnsupported, clDisposer);
			Dalvitro.Unity.TTT.Runtime.BD.AD.WC<OAE>(OnDisconnecting, clDisposer);
			Dalvitro.Unity.TTT.Runtime.BD.AD.WC<BBE>(OnEnteringArena, clDisposer);
			Dalvitro.Unity.TTT.Runtime.BD.AD.WC<DBE>(OnUiStartAnimationCompleteEvent, clDisposer);
			Dalvitro.Unity.TTT.Runtime.BD.AD.WC<EBE>(OnCharacterRevealed, clDisposer);
			Dalvitro.Unity.TTT.Runtime.BD.AD.WC<FBE>(OnMatchStartAppearanceCompleteEvent, clDisposer);
			Dalvitro.Unity.TTT.Runtime.BD.AD.WC<GBE>(OnActivatableCardTurnCompleteAppearanceCompleteEvent, clDisposer);
			Dalvitro.Unity.TTT.Runtime.BD.AD.WC<HBE>(OnActivatableCardExpireAppearanceCompleteEvent, clDisposer);
			Dalvitro.Unity.TTT.Runtime.BD.AD.WC<IBE>(OnCardIncomingArenaCompleteEvent, clDisposer);
			Dalvitro.Unity.TTT.Runtime.BD.AD.WC<JBE>(OnCloseTutorialRequestedEvent, clDisposer);
			Dalvitro.Unity.TTT.Runtime.BD.AD.WC<KBE>(OnFreeActionCompleteEvent, clDisposer);
			Dalvitro.Unity.TTT.Runtime.BD.AD.WC<LBE>(OnMatchResult, clDisposer);
			Dalvitro.Unity.TTT.Runtime.BD.AD.WC<MBE>(OnServerMessage, clDisposer);
			Dalvitro.Unity.TTT.Runtime.BD.AD.WC<NBE>(OnGameThreeCardShowdownResult, clDisposer);
			Dalvitro.Unity.TTT.Runtime.BD.AD.WC<IDB>(OnGameThreeCardShowdownReact, clDisposer);
			Dalvitro.Unity.TTT.Runtime.BD.AD.WC<SBE>(OnGameThreeCardShowdownCompleteEvent, clDisposer);
			Dalvitro.Unity.TTT.Runtime.BD.AD.WC<UBE>(OnGameRiddleExplained, clDisposer);
			Dalvitro.Unity.TTT.Runtime.BD.AD.WC<WBE>(OnExpireCardEvent, clDisposer);
			Dalvitro.Unity.TTT.Runtime.BD.AD.WC<XBE>(OnRoundMessageEvent, clDisposer);

			// These five events come from the game manager's bus instead of BD.AD, and all of them
			// share the same disposer.
			EventBus.QC<SKE>(OnCardReceivedArenaCompleteEvent, clDisposer);
			EventBus.QC<VKE>(OnCardPlayedArenaCompleteEvent, clDisposer);
			EventBus.QC<WKE>(OnStopAllAnimationsEvent, clDisposer);
			EventBus.QC<TKE>(OnPointsFlyIn, clDisposer);
			EventBus.QC<ILE>(OnCardsReordered, clDisposer);
		}

		/// <summary>
		/// Posts the command onto the BD.AD bus instead of handling it here.
		/// </summary>
		public void Add<TCommand>(TCommand command) where TCommand : class, CD
		{
			Dalvitro.Unity.TTT.Runtime.BD.AD.OC(command);
		}

		/// <summary>
		/// Disposable.
		/// </summary>
		public void Dispose()
		{
			TL.IB("******* MatchHostPresenter.Dispose", new object[0]);
			clDisposer.Dispose();

			// Subscriptions end first, and then the current state, if any, gets its DC exit call.
			if (State != null)
			{
				State.DC();
			}
		}

		public void UseActivatableCardStateComplete()
		{
			// Forwarded to whichever state is current, and each completion method maps to one
			// State method.
			State.AC();
		}

		public void GeneralStateComplete()
		{
			State.BC();
		}

		public void DecisionStateComplete()
		{
			State.XC();
		}

		public void OnPostShowdown()
		{
			State.YC();
		}

		public void HandleRoundEnd()
		{
			State.ZC();
		}

		public void ForwardToGameManager()
		{
			GameManager.TB();
		}

		/// <summary>
		/// Calls DC on the outgoing state before the swap and ZB on the incoming one after it, so
		/// ZB always sees the new state as current. Passing the current state again exits it and
		/// then re-enters it.
		/// </summary>
		public void ChangeToState(KOE newState)
		{
			State.DC();
			State = newState;
			State.ZB();
		}

		public void GotoBadAuthState(string error)
		{
			// The error text is stored before the switch so it is already in place when the
			// state's ZB runs.
			cnState.set_RE(error);
			ChangeToState(cnState);
		}

		public void GotoErrorState(string error)
		{
			eState.set_TE(error);
			ChangeToState(eState);
		}

		public void GotoReturnToState()
		{
			ChangeToState(ReturnToState);
		}

		public void GotoLoadArenaResourcesState()
		{
			ChangeToState(ArenaResourcesState);
		}

		public void GotoInitializeMatchResourcesState(VCD matchData, string sTakeoverText)
		{
			// Both inputs are stored on the state before ChangeToState calls its ZB.
			InitializeResources.set_UE(matchData);
			InitializeResources.set_RE(sTakeoverText);
			ChangeToState(InitializeResources);
		}

		public void GotoGoToMatchState()
		{
			ChangeToState(GoToMatchState);
		}

		public void GotoLoadArenaSceneState()
		{
			ChangeToState(LoadArenaSceneState);
		}

		public void GotoLoadSpinnerState()
		{
			ChangeToState(LoadSpinnerState);
		}

		public void GotoChallengeState()
		{
			ChangeToState(challengeState);
		}

		public void GotoCheckMatchTypeState()
		{
			ChangeToState(decisionState);
		}

		public void GotoSendMessageState()
		{
			ChangeToState(sendMessageState);
		}

		public void GotoSendMessageWithRetryState()
		{
			ChangeToState(sendMessageWithRetryState);
		}

		/// <summary>
		/// The same instance is reused on every visit, so the parameterless overload keeps whatever
		/// CE and DE values the last call to this overload set.
		/// </summary>
		public void GotoSendMessageWithRetryState(bool first, bool second)
		{
			sendMessageWithRetryState.CE = first;
			sendMessageWithRetryState.DE = second;
			ChangeToState(sendMessageWithRetryState);
		}

		public void GotoUseActivatableCardState()
		{
			ChangeToState(useActivatableCardState);
		}

		public void GotoUseActivatableCardWithChallengeState()
		{
			ChangeToState(useActivatableCardWithChallengeState);
		}

		public void GotoUseActivatableCardWithChallengeState(bool first, bool second)
		{
			useActivatableCardWithChallengeState.set_CE(first);
			useActivatableCardWithChallengeState.set_DE(second);
			ChangeToState(useActivatableCardWithChallengeState);
		}

		public void GotoPlayThreeCardStackStateState(CQE sortedStack)
		{
			playState.QE = sortedStack;
			ChangeToState(playState);
		}

		public void GotoMatchEndState()
		{
			ChangeToState(transitionMatchEndState);
		}

		private void OnMatchShutdown(VAE evt)
		{
			State.YB();
		}

		private void OnUiWrapAnimationCompleteEvent(YAE evt)
		{
			State.CC();
		}

		private void OnMessageRetriesUnsupported(ABE evt)
		{
			State.EC();
		}

		private void OnDisconnecting(OAE evt)
		{
			// Goes to disconnectingState rather than the current State, passing the event's IC
			// value.
			disconnectingState.CC(evt.IC);
		}

		private void OnEnteringArena(BBE evt)
		{
			State.FC();
		}

		private void OnUiStartAnimationCompleteEvent(DBE evt)
		{
			State.GC();
		}

		private void OnCharacterRevealed(EBE evt)
		{
			State.HC();
		}

		private void OnMatchStartAppearanceCompleteEvent(FBE evt)
		{
			State.IC();
		}

		private void OnActivatableCardTurnCompleteAppearanceCompleteEvent(GBE evt)
		{
			State.JC();
		}

		private void OnActivatableCardExpireAppearanceCompleteEvent(HBE evt)
		{
			State.KC(evt.JC);
		}

		private void OnCardIncomingArenaCompleteEvent(IBE evt)
		{
			State.LC();
		}

		private void OnCardReceivedArenaCompleteEvent(SKE evt)
		{
			State.MC();
		}

		private void OnCardPlayedArenaCompleteEvent(VKE evt)
		{
			State.NC(evt.TF);
		}

		private void OnStopAllAnimationsEvent(WKE evt)
		{
			// Posts a WAE on the global bus before letting the current state react through OC.
			Dalvitro.Unity.TTT.Runtime.BD.AD.OC(new WAE());
			State.OC();
		}

		private void OnCloseTutorialRequestedEvent(JBE evt)
		{
			State.PC();
		}

		private void OnCardsReordered(ILE evt)
		{
			State.QC();
		}

		private void OnFreeActionCompleteEvent(KBE evt)
		{
			State.RC();
		}

		private void OnMatchResult(LBE evt)
		{
			State.SC();
		}

		private void OnServerMessage(MBE evt)
		{
			State.TC(evt.JC);
		}

		private void OnGameThreeCardShowdownResult(NBE evt)
		{
			State.UC();
		}

		private void OnGameThreeCardShowdownReact(IDB evt)
		{
			State.VC();
		}

		private void OnGameThreeCardShowdownCompleteEvent(SBE evt)
		{
			State.WC();
		}

		private void OnGameRiddleExplained(UBE evt)
		{
			// Bypasses the state machine entirely and passes the event's four values to the
			// wireframe's WB in the order KC, MC, LC, NC.
			Wireframe.WB.EB(evt.KC, evt.MC, evt.LC, evt.NC);
		}

		private void OnPointsFlyIn(TKE evt)
		{
			State.AD();
		}

		private void OnExpireCardEvent(WBE evt)
		{
			State.BD();
		}

		private void OnRoundMessageEvent(XBE evt)
		{
			State.CD();
		}
	}
}
