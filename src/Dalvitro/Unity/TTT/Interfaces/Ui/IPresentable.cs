/*
 * A view whose input can also be disabled and enabled again.
 */
using System;

namespace Dalvitro.Unity.TTT.Interfaces.Ui
{
	public interface IPresentable : IView, IDisposable
	{
		void DisableInput();

		void EnableInput();
	}
}
