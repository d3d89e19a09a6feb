/*
 * Disposable HUD presenter that can be shown or hidden.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IHudPresenter : IGamePresenter, IDisposable
	{
		void Show();
		void Hide();
	}
}
