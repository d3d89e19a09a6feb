/*
 * Record button control for spin, spike and serve, plus show, hide and reset.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IRecordButtonService
	{
		void Spin();
		void Spike();
		void Serve();
		void Show();
		void Hide();
		void Reset();
	}
}
