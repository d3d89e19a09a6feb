/*
 * Maps a round-trip time in milliseconds onto a strength figure that falls linearly from 1 at 0 ms
 * to 0 at 150 ms.
 */
using Lanrimex.Core.Diagnostics;
using Lanrimex.Core.Extensions;


namespace Lanrimex.Core.Networking
{
	[Logger(LogLevels.Debug, "/logs/networkStrengthCalculator.log")]
	public class NetworkStrengthCalculator
	{
		#region Members

		private readonly Logger logger;
		private readonly FClosedRange rttRange;

		private float strength;

		#endregion Members

		#region Constructor

		public NetworkStrengthCalculator()
		{
			this.rttRange = new FClosedRange(0f, 150f);
			this.logger = new Logger(typeof(NetworkStrengthCalculator));
		}

		#endregion Constructor

		#region Functions

		public float Calculate(int? rtt, float reliability)
		{
			// With no rtt yet, t is 0.5 denormalised over rttRange. For rtt 30, strength is 1 −
			// 30/150 = 0.8. Results are not clamped, so an rtt of 300 gives −1.
			var t = rtt ?? 0.5f.Denorm(rttRange);
			strength = 1f - t / rttRange.Max;

			TempRttLogger.Strength = strength;
			TempFlowLogger.Rtt = (int) t;

			return strength;
		}

		#endregion Functions
	}
}
