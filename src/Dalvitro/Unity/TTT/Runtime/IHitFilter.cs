/*
 * Filters hit events and turns rally results into int scores.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IHitFilter
	{
		bool Accepts(HitEvent hit);
	}

	public interface IScoreCalculator
	{
		int Calculate(RallyResult result);
	}
}
