/*
 * Parameterless void delegate type used by the behaviour events.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours
{
	public delegate void BehaviourEventHandler();
}
