/*
 * Wraps a local CPU or human player controller on the host so that its play is sent over the
 * network. All IPlayerController members, including the BallHit and PreBallHit events, pass
 * straight through to the inner controller. The wrapper adds two outgoing messages: a
 * BallHitMessage whenever the inner controller raises BallHit, and a BatMovedMessage whenever the
 * network's collect-data callback fires. Instances come only from the two static factories,
 * because the constructor is private.
 */
using Dalvitro.Unity.Design;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Models.Multiplayer;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Messages;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human.Shots;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Multiplayer.Match
{
	public class HostPlayerController : IPlayerController, IDisposable
	{
		[PublicAPI]
		public static HostPlayerController CreateForCpu(byte playerIndex, INetwork network, ColliderData outOfBoundsColliderData)
		{
			var cpuPlayerData     = CpuPlayerData.GetForIndex(playerIndex);
			// The CPU gets the same near-end match data as the human factory gives, so either kind
			// of host player starts from the same end.
			var cpu               = new CpuPlayer(cpuPlayerData, new PlayerMatchData(Ends.Near, 1));
			var cpuPlayerInstance = new CpuPlayerController(cpu, outOfBoundsColliderData);
			return new HostPlayerController(cpuPlayerInstance, network);
		}

		[PublicAPI]
		public static HostPlayerController CreateForHuman(IMatchPlayer matchPlayer, INetwork network)
		{
			var human = new HumanPlayer(matchPlayer.Name, matchPlayer.FlagCode)
			{
				MatchData = new PlayerMatchData(Ends.Near, 1)
			};

			// provides a factory method for each shot type for this host player
			var inputShotAndSpinnerFactories = new HumanShotAndSpinnerProvider(
				() => new TossedServiceShot(true),
				() => new NullHumanBallSpinner(),
				() => new HumanReturnShot(new HumanTargetPositionCalculator(), topSpinFactory: new MultiplayerTopSpinFactory()),
				() => new NullHumanBallSpinner());

			var batId  = matchPlayer.BatId;
			var skinId = matchPlayer.SkinId;

			// This host player gets no boosts, since a NullBoostProvider is passed in.
			var hostHumanPlayer = new HostHumanPlayerController(human, new NullBoostProvider(), batId, skinId, inputShotAndSpinnerFactories, true);

			return new HostPlayerController(hostHumanPlayer, network);
		}

		private readonly ActionsToken                           disposeToken;
		private readonly IPlayerController                      inner;
		private readonly ProxyBatPositionExtrapolator           positionExtrapolator;
		private readonly INetwork                               network;

		private HostPlayerController(IPlayerController inner, INetwork network)
		{
			this.inner = inner;
			this.network = network;

			disposeToken         = new ActionsToken();
			// The extrapolator is bound to the inner bat here, so inner.Bat must already exist
			// when the wrapper is built.
			positionExtrapolator = new ProxyBatPositionExtrapolator(inner.Bat);

			// Hooked before any outside handler can attach through the forwarding BallHit event,
			// since those handlers attach to this same inner event.
			inner.BallHit += OnBallHit;
            network.SubscribeToCollectData(OnSessionCollectData, disposeToken);
		}

		public event Action<IBall> BallHit
		{
			add { inner.BallHit += value; }
			remove { inner.BallHit -= value; }
		}

		public event Action PreBallHit
		{
			add { inner.PreBallHit += value; }
			remove { inner.PreBallHit -= value; }
		}

		public IBat Bat
		{
			get { return inner.Bat; }
		}

		public IPlayer Player
		{
			get { return inner.Player; }
		}

		public void Dispose()
		{
			// The collect-data subscription is released before the extrapolator and inner bat that
			// its callback reads are disposed.
			disposeToken.Dispose();
			positionExtrapolator.Dispose();
			inner.Dispose();
		}

		public void Handle(IPlayerEvent @event)
		{
			inner.Handle(@event);
		}

		public void HideBat()
		{
			inner.HideBat();
		}

		public void Pause()
		{
			inner.Pause();
		}

		public void Reset()
		{
			inner.Reset();
		}

		public void Resume()
		{
			inner.Resume();
		}

		public void ResumeVisual()
		{
			inner.ResumeVisual();

		}
		public void SetBall(IBall ball)
		{
			inner.SetBall(ball);
		}

		public void ShowBat()
		{
			inner.ShowBat();
		}

        private void OnBallHit(IBall ball)
        {
            // A ball with no target position is still reported, with Vector3.zero as its target.
            var message = new BallHitMessage(ball.TargetPosition ?? Vector3.zero);
            network.Send(message);
        }

        private void OnSessionCollectData(INetwork network)
        {
            // Sends on the network passed to the callback, which shadows the field of the same
            // name.
            var message = new BatMovedMessage(inner.Bat.Enabled, inner.Bat.Position, positionExtrapolator.GetDelta());
            network.Send(message);
        }
	}
}
