/*
 * Empty marker interface: it declares no members, so implementing it adds no obligations.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IGOBehaviourSingleton
	{
	}
}
