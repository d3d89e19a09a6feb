/*
 * Parameterless factory that returns a CPU return pattern each time Create is called.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Returns
{
	public interface ICpuReturnPatternFactory
	{
		ICpuReturnPattern Create();
	}
}
