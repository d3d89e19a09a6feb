/*
 * Disposable forfeit button that can be displayed, hidden or restored.
 */
using System;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.Widgets
{
	public interface IForfeitButton : IDisposable
	{
		void Display();

		void Hide();

		void Restore();
	}
}
