/*
 * Hands its training menu to RGB.QGB.NB when first disposed, and ignores later Dispose calls.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class AHB : IDisposable
	{
		private readonly LHB AB;

		private bool BB;

		protected internal AHB(LHB trainingMenu)
		{
			this.AB = trainingMenu;
		}

		public void Dispose()
		{
			if (this.BB)
			{
				return;
			}
			this.BB = true;
			RGB.QGB.NB(this.AB);
		}
	}
}
