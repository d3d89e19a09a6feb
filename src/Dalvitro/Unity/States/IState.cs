/*
 * A named state that is entered and left with a context, handles events, and can raise transition
 * requests.
 */
namespace Dalvitro.Unity.States
{
	public interface IState
	{
		event TransitionRequest TransitionRequest;
		
		string Name { get; }

		void Enter (StateContext context);

		void Leave (StateContext context);

		bool HandleEvent (IEvent @event);
	}
}
