/*
 * A disposable view with enable, disable and an Action<string> ticker hook.
 */
using Dalvitro.Unity.TTT.Models.Domain;

using System;

namespace Dalvitro.Unity.TTT.Interfaces.Ui
{
	public interface ISheet : IView, IDisposable
	{
		void UpdateTicker(Action<string> updateTicker);

		void Disable();

		void Enable();
	}
}
