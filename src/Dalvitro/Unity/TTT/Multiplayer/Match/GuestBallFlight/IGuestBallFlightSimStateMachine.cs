/*
 * Guest-side ball-flight sync. It switches between waiting and rallying, sends its own flight with
 * a hit count, and applies host data separately for serve topspin, rally topspin, receiving and
 * rallying.
 */
using System;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Messages;

namespace Dalvitro.Unity.TTT.Multiplayer.Match.GuestBallFlight
{
	public interface IGuestBallFlightSimStateMachine
	{
		void BallHitByHost();

		/// <summary>
		/// Derives a blend factor from the send and receive times; the rallying update takes it as
		/// its alpha.
		/// </summary>
		float CalculateSmoothingFactorAlpha(DateTime timeSent, DateTime now);

		void SendBallFlightSimToHost(ushort hitCount);

		void SetBallServiceTopSpinnerWithDataFromHost(BallFlightSimMessage msg);

		void SetBallTopSpinnerWithDataFromHost(BallFlightSimMessage msg);

		void TransitionTo_Rallying();

		void TransitionTo_Waiting();

		void UpdateBallWithDataFromHostForRallying(BallFlightSimMessage msg, float alpha);

		void UpdateBallWithDataFromHostForReceiving(BallFlightSimMessage msg);
	}
}
