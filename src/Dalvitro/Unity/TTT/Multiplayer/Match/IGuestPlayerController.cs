/*
 * Guest player controller, disposable, adding serve, receive, let-serve, hit and point-complete
 * steps.
 */
using System;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Multiplayer.Match
{
	public interface IGuestPlayerController : IPlayerController, IDisposable
	{
		void BallHitByPlayer2();

		void LetServe();

		void PointComplete();

		void PrepareToReceive();

		void PrepareToServe();
	}
}
