/*
 * Parameterless factory returning a CPU service pattern, which is also a return pattern.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Services
{
	public interface ICpuServicePatternFactory
	{
		ICpuServicePattern Create();
	}
}
