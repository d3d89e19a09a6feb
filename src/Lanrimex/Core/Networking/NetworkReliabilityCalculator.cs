/*
 * Turns ack, nack and unknown counts from each AckReport into a slowly moving reliability value
 * that NetworkAdapter reads through Calculate. The value starts at 1 and the accumulator starts at
 * 100.
 */
using Lanrimex.Core.Diagnostics;
using Lanrimex.Core.Extensions;


namespace Lanrimex.Core.Networking
{
	[Logger(LogLevels.Debug, "/logs/networkReliabilityCalculator.log")]
	public class NetworkReliabilityCalculator
	{
		#region Members

		private readonly Logger logger;

		private float accumulator;
		private int sendCount;
		private float value;

		#endregion Members

		#region Constructor

		public NetworkReliabilityCalculator()
		{
			value = 1f;
			accumulator = 100f;

			this.logger = Y.Log4Type<NetworkReliabilityCalculator>();
		}

		#endregion Constructor

		#region Functions

		public float Calculate()
		{
			return this.value;
		}

		/// <summary>
		/// Acks are added to the accumulator, then Cap(100) applies. Each nack then subtracts 5 and
		/// each unknown adds 5 back, then Floor(0) applies. The value moves 1% toward a =
		/// accumulator / 100: with value 1 and accumulator 80, a is 0.8 and the value becomes 1 +
		/// (0.8 − 1) × 0.01 = 0.998.
		/// </summary>
		public void RecordReceive(int acks, int nacks, int unknowns)
		{
			accumulator = (accumulator + acks).Cap(100);
			accumulator = (accumulator - (nacks - unknowns) * 5).Floor(0);

			var a = accumulator / 100f;

			value = value + (a - value) * 0.01f;

			this.logger.Debug("> Received\t\t{0}\t\ta:{1}\tn:{2}\tu:{3}\t\tt:{4:f3}\t\tv:{5:f3}", this.sendCount, acks, nacks, unknowns, a, value);

			TempNetworkReliabilityLogger.Accumulator = this.accumulator;
			TempNetworkReliabilityLogger.SendCount = this.sendCount;
			TempNetworkReliabilityLogger.Value = this.value;

			TempNetworkReliabilityLogger.Acks += acks;
			TempNetworkReliabilityLogger.Nacks += nacks;
			TempNetworkReliabilityLogger.Unknowns += unknowns;
		}

		public void RecordSend()
		{
			// sendCount only feeds the log line and the static logger fields.
			sendCount++;
		}

		#endregion Functions
	}
}
