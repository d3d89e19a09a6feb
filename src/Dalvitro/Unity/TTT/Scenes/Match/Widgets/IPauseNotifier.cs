/*
 * Notifier exposing a single parameterless Clicked event for subscribers.
 */
using System;

namespace Dalvitro.Unity.TTT.Scenes.Match.Widgets
{
	public interface IPauseNotifier
	{
		event Action Clicked;
	}
}
