/*
 * Tutorial kinds: return, spin, serve and advanced serve.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public enum TutorialType
	{
		Return = 0,
		Spin = 1,
		Serve = 2,
		AdvancedServe = 3
	}
}
