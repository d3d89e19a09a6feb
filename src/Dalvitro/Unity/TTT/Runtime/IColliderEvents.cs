/*
 * Exposes collider and visibility notifications as TouchHandler events, each carrying a game
 * object and a hit point. Owner and receiver can be set.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IColliderEvents
	{
		IGameObject Owner { get; set; }
		IEventReceiver Receiver { get; set; }
		event TouchHandler BecameInvisible;
		event TouchHandler BecameVisible;
		event TouchHandler MouseDown;
		event TouchHandler MouseUpAsButton;
		event TouchHandler TriggerEnter;
		event TouchHandler TriggerExit;
	}
}
