/*
 * Runs one zone fight match. The constructor stores the network, view, both players, remote clock
 * and timer callback. Prepare builds a local controller for player 1 and a proxy controller for
 * player 2, then calls the OnPrepare hook, and Play tracks the screen and starts both. Prepare
 * must run before Play, because both player controllers stay null until it does and Play calls
 * Start on them.
 */
using Dalvitro.Unity.TTT.Multiplayer.Events.Common;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using System;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.Domain
{
	public abstract class ZoneFightController<TTargetsController> : YObject, IZoneFightController
	{
		private ZoneFightP1Controller p1Controller;
		private ZoneFightP2Controller p2Controller;
		private readonly INetwork network;
		private readonly Action onTimerExpired;
		private readonly ZoneFightPlayer1 player1;
		private readonly ZoneFightPlayer2 player2;
		private readonly RemoteClock remoteClock;
		private readonly IZoneFightView view;
		protected TTargetsController TargetsController;

		protected ZoneFightController(IDisposer disposer, INetwork network, IZoneFightView view, ZoneFightPlayer1 player1, ZoneFightPlayer2 player2, RemoteClock remoteClock, Action onTimerExpired) : base(disposer)
		{
			this.network = network;
			this.view = view;
			this.player1 = player1;
			this.player2 = player2;
			this.remoteClock = remoteClock;
			this.onTimerExpired = onTimerExpired;
		}

		public void DisplayTarget(int i)
		{
		}

		public void Play()
		{
			Analytics.Track.Screen("Glass Table");
			p1Controller.Start();
			p2Controller.Start();
		}

		public void Prepare()
		{
			// Player 1 is built from its bat and skin ids alone, while player 2 receives the whole
			// player object.
			p1Controller = new ZoneFightP1Controller(this, player1.BatId, player1.SkinId);
			p2Controller = new ZoneFightP2Controller(this, player2);

			OnPrepare();
		}

		protected virtual void OnPrepare()
		{
		}

		public void Stop()
		{
		}
	}
}
