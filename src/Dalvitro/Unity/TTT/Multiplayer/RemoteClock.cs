/*
 * Converts between this device's UTC clock and a remote clock using a millisecond offset, read
 * afresh from a delegate on every access. With a Delta of 1500, a remote time T converts to local
 * time T minus 1.5 seconds.
 */
using System;

using Dalvitro.Unity.Design;
using Lanrimex.Core;

namespace Dalvitro.Unity.TTT.Multiplayer
{
	public class RemoteClock
	{
		private readonly Func<int> getCurrentDelta;
		public RemoteClock(Func<int> getCurrentDelta)
		{
			this.getCurrentDelta = getCurrentDelta;
		}

		[PublicAPI]
		public int Delta => getCurrentDelta();

		[PublicAPI]
		public DateTime UtcNow => UtcClock.Now.AddMilliseconds(Delta);

		public DateTime ConvertToLocal(DateTime time) => time.AddMilliseconds(-Delta);
	}
}
