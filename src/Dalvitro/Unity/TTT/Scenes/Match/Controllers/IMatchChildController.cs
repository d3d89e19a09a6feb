/*
 * Disposable match child controller that can be paused and resumed.
 */
using System;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
	public interface IMatchChildController : IDisposable
	{
		void Pause();
		void Resume();
	}
}
