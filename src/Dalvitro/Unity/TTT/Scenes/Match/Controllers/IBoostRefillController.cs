/*
 * Trackable, disposable screen that displays a boost unit value, then calls back on completion.
 */
using System;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
	public interface IBoostRefillController : IDisposable, ITrackableScreen
	{
		void Display( float boostUnitValue, Action onComplete );
	}
}
