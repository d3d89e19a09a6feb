/*
 * Empty disposable presenter used by views that need no presenter logic.
 */
using System;
using Dalvitro.Unity.Behaviours;

namespace Dalvitro.Unity.TTT.UI
{
	public class NullPresenter : IDisposable
    {
		#region Methods

		#region IDisposable

		public void Dispose()
		{
		}

		#endregion

		#endregion
    }
}
