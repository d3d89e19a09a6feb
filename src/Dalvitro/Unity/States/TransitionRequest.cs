/*
 * Callback asking for a move to a target state with the given context.
 */
namespace Dalvitro.Unity.States
{
	public delegate void TransitionRequest (IState target, StateContext context);
}
