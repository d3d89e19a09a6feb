/*
 * Base of host and guest sessions, tying the local and remote players to one network link. The
 * constructor derives capabilities from the remote version and assigns Network, which registers
 * the handler for incoming UpdateProfileCommand messages. It also subscribes to local skin changes
 * and sends player 1's current skin right away, so each side learns the other's skin and keeps it
 * in step. Every subscription and the remote time retriever share one token. Close disposes that
 * token, the event and the network, then clears the static Instance.
 */
using System;
using static Dalvitro.Unity.Context;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.BroadcastEvents;
using Dalvitro.Unity.TTT.Interfaces.GameServices;
using Dalvitro.Unity.TTT.Models.Domain;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Networking;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity.TTT.Multiplayer.Domain
{
	public abstract class Session : ISession
	{
		/// <summary>
		/// Passed to both subscriptions and to the remote time retriever, then disposed first in
		/// Close.
		/// </summary>
		readonly ActionsToken token = new ActionsToken();

		INetwork network;

		protected Session(INetwork network, IPlayer player1, IPlayer player2, ConnectionTypes connectionType, System.Version remoteVersion)
		{
			this.Capabilities = new Capabilities(remoteVersion);
			// Assigned through the property, not the field, because the setter is what subscribes
			// to incoming profile updates.
			Network = network;
			Player1 = player1;
			Player2 = player2;
			ConnectionType = connectionType;
			RemoteTimeRetriever = new AveragingRemoteTimeRetriever(token, network, 30, 3f);
		
			Context.Eventing.SubscribeToEvent<P1SkinChangedEvent>(OnP1SkinChanged, token);

			// Sends the starting skin once, so the peer is in step before any P1SkinChangedEvent
			// fires.
			network.Send<UpdateProfileCommand>(new UpdateProfileCommand(player1.SkinId));

			VoiceChatService = SL.Get<IVoiceChatServiceFactory>().Create(network, connectionType);
		}

		void OnP1SkinChanged(P1SkinChangedEvent e)
		{
			// After Close the network is null, so skin events that still arrive are dropped
			// instead of sent.
			if(Network == null)
			{
				return;
			}

			Network.Send<UpdateProfileCommand>(new UpdateProfileCommand(e.SkinId));
		}

		void OnP2ProfileUpdated(UpdateProfileCommand cmd)
		{
			if(Player2 == null)
			{
				return;
			}

			// For an Opponent, this setter broadcasts P2SkinChangedEvent only when the id actually
			// changes.
			Player2.SkinId = cmd.SkinId;
		}

		void SubscribeToMessages()
		{
			// Close assigns null through the property, which calls this method; the check makes
			// that call do nothing.
			if(network == null)
			{
				return;
			}

			network.SubscribeTo<UpdateProfileCommand>(OnP2ProfileUpdated, token);
		}

		public ICapabilities Capabilities { get; private set; }

		public ConnectionTypes ConnectionType { get; private set; }

		public IMultiplayerEvent Event { get; private set; }

		public bool HasEvent { get { return Event != null; } }

		public static ISession Instance { get; protected set; }

		/// <summary>
		/// True only while a session exists and SetEvent has given it a non-null event.
		/// </summary>
		public static bool InstanceIsReadyToStartEvent { get { return Instance != null && Instance.HasEvent; } }

		public INetwork Network
		{
			get
			{
				return network;
			}
			private set
			{
				network = value;
				SubscribeToMessages();
			}
		}

		public IRemoteTimeRetriever RemoteTimeRetriever { get; private set; }

		public IPlayer Player1 { get; protected set; }

		public IPlayer Player2 { get; private set; }

		public IVoiceChatService VoiceChatService { get; private set; }

		/// <summary>
		/// Order matters: the token ends the shared subscriptions before the event and network are
		/// disposed, and setting Network to null re-enters SubscribeToMessages harmlessly.
		/// </summary>
		public void Close()
		{
			M.Log("**** **** ***** Session.Close *****  **** ****");

			token.Dispose();

			Event.DisposeIfNotNull();
			Event = null;

			Network.DisposeIfNotNull();
			Network = null;

			Instance = null;
		}

		/// <summary>
		/// Passing null clears HasEvent; the previous event is simply replaced.
		/// </summary>
		public void SetEvent(IMultiplayerEvent e)
		{
			Event = e;
		}
	}
}
