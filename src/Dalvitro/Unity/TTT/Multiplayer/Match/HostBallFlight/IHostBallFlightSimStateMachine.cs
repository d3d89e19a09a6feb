/*
 * Host-side counterpart of the guest ball-flight sync, applying guest data per phase. Unlike the
 * guest side, its rallying update takes no smoothing alpha.
 */
using Dalvitro.Unity.TTT.Multiplayer.Networking.Messages;

namespace Dalvitro.Unity.TTT.Multiplayer.Match.HostBallFlight
{
	public interface IHostBallFlightSimStateMachine
	{
		void BallHitByGuest();

		void SendBallFlightSimToGuest(ushort hitCount);

		void SetBallServiceTopSpinnerWithDataFromGuest(BallFlightSimMessage msg);

		void SetBallTopSpinnerWithDataFromGuest(BallFlightSimMessage msg);

		void TransitionTo_Rallying();

		void TransitionTo_Waiting();

		void UpdateBallWithDataFromGuestForRallying(BallFlightSimMessage msg);

		void UpdateBallWithDataFromGuestForReceiving(BallFlightSimMessage msg);
	}
}
