/*
 * Looks up a reward for a uint experience value.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IRewardLookup
	{
		Reward Get(uint experience);
	}
}
