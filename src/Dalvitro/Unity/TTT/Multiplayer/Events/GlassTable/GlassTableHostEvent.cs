/*
 * Hosts a glass table match. The constructor wires a host controller, the view and a host context
 * together. After that, presenter calls, the opponent's forfeit command, timer expiry and
 * connection failures each become a call on the context's current state. Start performs scene
 * setup and then enters the initial state.
 */
using Dalvitro.Unity.Behaviours;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Analytics;
using Dalvitro.Unity.TTT.Extensions;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Multiplayer.BroadcastEvents;
using Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.Domain;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets;
using Environment = Dalvitro.Unity.TTT.Scenes.Match.Controllers.Environment;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable
{
	public class GlassTableHostEvent : YObject, IMultiplayerEvent, IGlassTablePresenter
	{
		readonly GlassTableContext context;
		readonly IHostSession session;

		public GlassTableHostEvent(IHostSession session, GlassTableModel model, IMultiplayerScreenFactory screenFactory)
		{
			this.session = session;

			// This object serves as the view's presenter and also owns the view's disposal.
			var view = screenFactory.CreateGlassTable(this).DisposeWith(this);

			// Both players come from the model, and the timer callback routes expiry into whatever
			// state is current.
			var controller = new GlassTableHostController(this,
			                                              session.Network,
			                                              view,
			                                              model.Player1,
			                                              model.Player2,
			                                              session.RemoteTimeRetriever.RemoteClock,
			                                              OnTimerExpired);

			this.context = new GlassTableHostContext(this, session, view, model, controller);

			this.SubscribeTo<ConnectionFailedEvent>(OnConnectionFailed);
			this.SubscribeTo<ReturningToMainMenuEvent>(OnReturningtoMainMenu);

			Session = session;
		}

		public ISession Session { get; private set; }

		public void P1Forfeited() { context.State.P1Forfeited(); }

		public void P1RequestedForfeit() { context.State.P1RequestsForfeit(); }

		public void Start()
		{
			Environment.LoadCameraForMatch();
			TickerUnity.LoadResources();
			InputDispatcher.Instance.AddGuiLayerDetector(UnityInstances.Common.GuiCamera).AddWorldLayerDetector();

			Track.CurrentEventName = EventName.GlassTable;

			// Remote forfeits are only listened for once Start runs, so a forfeit command before
			// then is not handled here.
			session.Network.SubscribeTo<EventForfeitedCommand>(OnP2Forfeited, token: this);

			context.TransitionTo_InitialState();
		}

		void OnConnectionFailed(ConnectionFailedEvent e)
		{
			// Needed because State stays null until Start enters the initial state.
			if (context.State == null) return;
			context.State.ConnectionFailed();
		}


		void OnP2Forfeited(EventForfeitedCommand cmd) { context.State.P2Forfeited(); }

		/// <summary>
		/// Going back to the main menu closes the host session.
		/// </summary>
		void OnReturningtoMainMenu(ReturningToMainMenuEvent e) { session.Close(); }

		void OnTimerExpired() { context.State.TimesUp(); }
	}
}
