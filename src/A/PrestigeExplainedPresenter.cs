using Dalvitro.Unity.TTT.Runtime;
using System;
using UnityEngine;

namespace A
{
	public sealed class PrestigeExplainedPresenter : ZYB<IPrestigeExplainedPresentable>
	{
		private readonly Action onClosed;

		public PrestigeExplainedPresenter(Action closed) : base(true)
		{
			onClosed = closed;
		}

		/// <summary>
		/// Calls ZI on the view, then hands the view's AnimateOut to StartChain.With with OnHidden as the callback.
		/// </summary>
		public void RequestClose()
		{
			base.YC.ZI();
			StartChain.With(base.YC.AnimateOut).Then(OnHidden).Run(null);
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
