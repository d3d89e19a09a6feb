namespace Dalvitro.Unity.TTT.Runtime
{
	/// <summary>
	/// Callbacks that receive a context, optionally with a target.
	/// </summary>
	public delegate void ContextCallback( CallbackContext context );

	public delegate void TargetContextCallback( CallbackTarget target, CallbackContext context );
}
