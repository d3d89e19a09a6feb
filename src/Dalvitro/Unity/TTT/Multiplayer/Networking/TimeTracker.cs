/*
 * Measures the whole milliseconds since the last Record call, counting from construction until the
 * first call.
 */
using System;
using Lanrimex.Core;
namespace Dalvitro.Unity.TTT.Multiplayer.Networking
{
	public class TimeTracker
	{
		private DateTime last;

		public TimeTracker()
		{
			Record();
		}

		public int TimeSince => (int) (UtcClock.Now - last).TotalMilliseconds;

		public void Record()
		{
			last = UtcClock.Now;
		}
	}
}
