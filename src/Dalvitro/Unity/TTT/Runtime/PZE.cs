/*
 * Answers every request at once without work: each of the three string handlers receives
 * string.Empty, MS runs its callback immediately, and TS, US, FR and NS have empty bodies.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class PZE : KVE<GJF>, XDB, OZE, ZDB, QCB, IDisposable
	{
		public PZE(GJF protectedForeground) : base(protectedForeground)
		{
		}

		public void QS(Action<string> handler)
		{
			handler.Invoke(string.Empty);
		}

		public void RS(Action<string> handler)
		{
			handler.Invoke(string.Empty);
		}

		public void SS(Action<string> handler)
		{
			handler.Invoke(string.Empty);
		}

		public void TS(CGG lobby)
		{
		}

		public void US()
		{
		}

		protected override void MS(Action callback)
		{
			callback.Invoke();
		}

		protected override void FR()
		{
		}

		protected override void NS()
		{
		}
	}
}
