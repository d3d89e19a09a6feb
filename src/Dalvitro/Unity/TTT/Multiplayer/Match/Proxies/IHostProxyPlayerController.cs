/*
 * Host proxy controller that moves the bat, hits the ball, and raises Serving and byte-coded
 * StateChanged events.
 */
using System;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Multiplayer.Match.Proxies
{
	public interface IHostProxyPlayerController : IPlayerController, IDisposable
	{
		event Action Serving;

		event Action<byte> StateChanged;

		void HitBall();

		void MoveBat(Vector3 position);
	}
}
