/*
 * Declares four commands with no fields, whose only content is the command id each one reports:
 * 34, 43, 42 and 35.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class P2PinConfirmationAwaitingTimeoutCommand : P2Command
	{
		public override byte CommandId { get { return 34; } }
	}

	public sealed class P2TerminateCommand : P2Command
	{
		public override byte CommandId { get { return 43; } }
	}

	public sealed class P2TerminatedCommand : P2Command
	{
		public override byte CommandId { get { return 42; } }
	}

	public sealed class P2TimeoutExpiredCommand : P2Command
	{
		public override byte CommandId { get { return 35; } }
	}
}
