using Lanrimex.Core.Networking;
using Xunit;

namespace Tests.Lanrimex
{
	public class NetworkingTests
	{
		[Fact]
		public void IncomingPacketTrackerAcksTheEarlierPacketsInItsBitField()
		{
			var tracker = new IncomingPacketTracker();
			tracker.Record(5);
			tracker.Record(7);
			Assert.Equal(7u, tracker.CurrentId);
			Assert.Equal(0b10u, tracker.BitField);
			tracker.Record(50);
			Assert.Equal(0u, tracker.BitField);
		}
	}
}
