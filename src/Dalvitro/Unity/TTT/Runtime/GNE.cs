/*
 * Request handler whose KB first calls the base MB, then passes the response's WF and XF to the
 * completion callback; the cancel and failure callbacks go to the base.
 */
using System;
using Dalvitro.Unity.TTT.Multiplayer;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class GNQ : OKE
	{
		private readonly Action<MME, Version> _onCompleted;

		public GNQ(MME target, Action<MME, Version> onCompleted, Action onCancelled, Action<string, Version> onFailed)
			: base(target, onCancelled, onFailed)
		{
			_onCompleted = onCompleted;
		}

		protected override void KB(PLE response)
		{
			MB();

			_onCompleted(response.WF, response.XF);
		}
	}
}
