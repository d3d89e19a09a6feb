/*
 * CPU return shot with a settable offensive flag and a Sides value, whose zero default is Any.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns
{
	public interface ICpuReturnShot : ICpuShot, IShotFollowThroughProvider
	{
		bool Offensive { get; set; }
		Sides Side { get; set; }
	}

	public enum Sides
	{
		Any = 0,
		Centre = 1,
		Left = 2,
		Right = 3
	}
}
