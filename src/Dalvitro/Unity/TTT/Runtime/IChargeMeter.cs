/*
 * Charge meter with current value, maximum, and start/stop/reset.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IChargeMeter
	{
		float Value { get; }
		float Maximum { get; }
		void Start();
		void Stop();
		void Reset();
	}
}
