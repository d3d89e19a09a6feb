/*
 * The base view contract: a set-only ZOrder plus prepare and display calls that take optional
 * callbacks.
 */
using System;

namespace Dalvitro.Unity.TTT.Interfaces.Ui
{
	public interface IView : IDisposable
	{
		float ZOrder { set; }

		void Display(Action oc = null);

		void Prepare(Action oc = null);

		void PrepareAndDisplay(Action oc = null);
	}
}
