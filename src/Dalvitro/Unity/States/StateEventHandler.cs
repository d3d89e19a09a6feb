/*
 * Callback that receives the current state context.
 */
namespace Dalvitro.Unity.States
{
	public delegate void StateEventHandler (StateContext context);
}
