/*
 * Carries a list of player names as a CD value.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class UOB : CD
	{
		// CONS -------------------------------------------------------------------

		public UOB( string[] names )
		{
			// The array reference is stored as given, so later changes by the caller show through
			// HC.
			this.HC = names;
		} // GamePlayers choices


		// TRANSIENT CONTROL ------------------------------------------------------

		public string[] HC
		{
			get;
			private set;
		}
	} // GamePlayersChoices
}
