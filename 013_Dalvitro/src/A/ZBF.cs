using Dalvitro.Unity.TTT.Runtime;
using System;
using UnityEngine;

namespace A
{
	public sealed class ZBF : ZYB<ACF>
	{
		private readonly Action onClosed;

		public ZBF(Action closed) : base(true)
		{
			onClosed = closed;
		}

		/// <summary>
		/// Calls ZI on the view, then hands the view's BJ to MC.EB with OnHidden as the callback.
		/// </summary>
		public void RequestClose()
		{
			((LW)base.YC).ZI();
			MC.EB(base.YC.BJ).GB(OnHidden).FB(null);
		}

		/// <summary>
		/// HD runs before the close callback is invoked.
		/// </summary>
		private void OnHidden()
		{
			HD();
			onClosed();
		}
	}
}
