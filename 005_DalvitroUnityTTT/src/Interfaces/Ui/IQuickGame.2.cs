using System;

namespace Dalvitro.Unity.TTT.Interfaces.Ui
{
	/// <summary>
	/// The view is usable after animate-out finishes and oc runs.
	/// </summary>
	public interface IQuickGame : IView, IDisposable
	{
		void AnimateOut(Action oc = null);

		void DisplayForDirectAccess();
	}
}
