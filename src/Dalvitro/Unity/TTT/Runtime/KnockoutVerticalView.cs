using System;
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	/// <summary>
	/// Screen controller that moves the camera between the knockout rounds, judges, session coaches
	/// and session details, and builds the round layout for whichever of these is shown first.
	/// </summary>
	public sealed class KnockoutVerticalView : YPC
	{
		/// <summary>
		/// Held here rather than in an inherited slot because only Initialise uses it, when it
		/// builds the session details control.
		/// </summary>
		private readonly System.Action requestSessionDetailsScreen;

		private XQC roundsLayout;

		/// <summary>
		/// Initializes a new instance of the <see cref="Dalvitro.Unity.TTT.Runtime.KnockoutVerticalView"/> class.
		/// </summary>
		/// <param name='jClose'>
		/// The callback for closing this screen.
		/// </param>
		/// <param name='jRequestJudgesScreen'>
		/// A callback that is invoked when the judges' screen should be displayed.
		/// </param>
		/// <param name='jRequestSessionCoachScreen'>
		/// A callback that is invoked when the session coaches' screen should be displayed.
		/// </param>
		/// <param name='jRequestSessionDetailsScreen'>
		/// A callback that is invoked when the session details' screen should be displayed.
		/// </param>
		public KnockoutVerticalView(System.Action jClose, System.Action jRequestJudgesScreen, System.Action jRequestSessionCoachScreen, System.Action jRequestSessionDetailsScreen) : base()
		{
			requestSessionDetailsScreen = jRequestSessionDetailsScreen;
			
			this.MB = jClose;
			this.NB = jRequestJudgesScreen;
			this.OB = jRequestSessionCoachScreen;
		}

		/// <summary>
		/// Animates the screen transition to show each of the rounds in turn.
		/// </summary>
		/// <param name='jAnimationComplete'>
		/// A callback that is invoked when the animation completes.
		/// </param>
		public void AnimateToRounds(System.Action jAnimationComplete)
		{
			// Each transition begins by calling this with zero, before any camera tween starts.
			ES.MB.TB().WB(0f);
			
			// First half of a two-stage move: pull back to a wide, high position over 0.9 s; the
			// second stage starts after a 1 s delay, so the two stages never overlap.
			AB.SB(null, iTween.EaseType.easeInOutQuad, null, iTween.LoopType.none, 0.9f, null, 65f, 2f, null, null);
			AB.JB(null, iTween.EaseType.easeInOutQuad, null, null, new Vector3(-5.8f, 930f, -240f), 0.9f, null, null, null, null, iTween.LoopType.none, null, null);
			
			// The layout runs its own step here while the camera is still pulling back.
			roundsLayout.NC();
			
			NJ.AB(1f).BB(delegate()
			{
				// Second stage settles the camera at the rounds position; OC receives the caller's
				// callback, so completion is reported only after this stage has started.
				this.AB.SB(null, iTween.EaseType.easeInOutQuad, null, iTween.LoopType.none, 0.9f, null, 41.7f, 0f, 0f, null);
				this.AB.JB(null, iTween.EaseType.easeInOutQuad, null, null, new Vector3(-5.8f, 405.5f, -6.3f), 0.9f, null, null, null, null, iTween.LoopType.none, null, null);
				
				this.OC(jAnimationComplete);
			});
		}
		
		/// <summary>
		/// Animates the transition to the judges' screen.
		/// </summary>
		/// <param name='iButtonIndex'>
		/// The index of the button that was selected.
		/// </param>
		/// <param name='jAnimationComplete'>
		/// A callback that is invoked when the animation completes.
		/// </param>
		public void AnimateToJudgesScreen(int iButtonIndex, System.Action jAnimationComplete)
		{
			ES.MB.TB().WB(0f);
			
			AB.SB(null, iTween.EaseType.easeInOutQuad, null, iTween.LoopType.none, 0.9f, null, 80f, 353f, null, null);
			// iButtonIndex must be a valid index into roundsLayout.EC, or the indexer throws
			// before any animation runs.
			AB.JB(null, iTween.EaseType.easeInOutQuad, null, null, roundsLayout.EC[iButtonIndex].OB, 0.9f, null, null, null, null, iTween.LoopType.none, null, null);
			
			// Re-enables every judge button on the way out of the rounds view.
			BK.AB(roundsLayout.EC, EnableButton);
			
			// The 0.9 s delay matches the tween duration, so the fades and the callback run once
			// the camera has arrived.
			NJ.AB(0.9f).BB(delegate()
			{
				KB.XO(0f, 0.4f, null);
				PB.XO(0f, 0.4f, null);
				
				jAnimationComplete.Invoke();
			});
		}
		
		/// <summary>
		/// Animates the transition to the session coaches' screen.
		/// </summary>
		/// <param name='iButtonIndex'>
		/// The index of the button that was selected.
		/// </param>
		/// <param name='jAnimationComplete'>
		/// A callback that is invoked when the animation completes.
		/// </param>
		public void AnimateToSessionCoachesScreen(int iButtonIndex, System.Action jAnimationComplete)
		{
			ES.MB.TB().WB(0f);
			
			AB.SB(null, iTween.EaseType.easeInOutQuad, null, iTween.LoopType.none, 0.9f, null, 110f, 0f, null, null);
			// iButtonIndex must index roundsLayout.FC; the camera targets that entry's PB
			// position.
			AB.JB(null, iTween.EaseType.easeInOutQuad, null, null, roundsLayout.FC[iButtonIndex].PB, 0.9f, null, null, null, null, iTween.LoopType.none, null, null);
			
			roundsLayout.LC();
			
			OC(jAnimationComplete);
		}
		
		/// <summary>
		/// Animates the transition to the session details' screen.
		/// </summary>
		/// <param name='iButtonIndex'>
		/// The index of the button that was selected.
		/// </param>
		/// <param name='jAnimationComplete'>
		/// A callback that is invoked when the animation completes.
		/// </param>
		public void AnimateToSessionDetailsScreen(int iButtonIndex, System.Action jAnimationComplete)
		{
			ES.MB.TB().WB(0f);
			
			// This screen uses a PB call with -30 and 4.5 instead of the SB call used by the other
			// transitions.
			AB.PB(new Nullable<float>(), 0.9f, null, iTween.EaseType.easeInOutQuad, iTween.LoopType.none, Space.Self, -30f, 4.5f, null, null);
			// iButtonIndex must index roundsLayout.GC.
			AB.JB(null, iTween.EaseType.easeInOutQuad, null, null, roundsLayout.GC[iButtonIndex].PB, 0.9f, null, null, null, null, iTween.LoopType.none, null, null);
			
			roundsLayout.MC();
			
			OC(jAnimationComplete);
		}
		
		/// <summary>
		/// Displays a collection of round results to the user.
		/// </summary>
		/// <param name='jRounds'>
		/// The collection of rounds to display.
		/// </param>
		public void ShowRounds(HOC jRounds)
		{
			// Initialise replaces roundsLayout, so ShowRounds must run before any AnimateTo method
			// that reads it.
			Initialise(jRounds);
			
			AB.XL = LK.KB(new Vector3(80f, 4.5f, 0f));
			// jRounds.YB picks the starting entry and must be a valid index into GC, or the view
			// fails before anything is shown.
			AB.VL = roundsLayout.GC[jRounds.YB].PB;
			
			QB = YPC.CC(FB);
			
			roundsLayout.HC(jRounds);
			roundsLayout.DC.VB(jRounds.VB);
			
			SLD.DB(jRounds.DC);
		}
		
		/// <summary>
		/// Displays details about each of the coaches participating in the challenge.
		/// </summary>
		/// <param name='jChallengePlayers'>
		/// A collection of all of the challenge's participants.
		/// </param>
		public void ShowCoaches(HOC jChallengePlayers)
		{
			// ShowCoaches builds the layout itself instead of calling Initialise, so BB and HB are
			// not set up on this path.
			roundsLayout = new XQC(jChallengePlayers.EC);
			
			NC("KnockoutVerticalView");
			QB = YPC.DC(FB);
			PB = YPC.XB(CB, MB);
			
			roundsLayout.IC(jChallengePlayers);
			
			SLD.DB(jChallengePlayers.DC);
		}
		
		/// <summary>
		/// Displays details about each of the judges participating in the challenge.
		/// </summary>
		/// <param name='jChallengePlayers'>
		/// A collection of all of the challenge's participants.
		/// </param>
		public void ShowJudges(HOC jChallengePlayers)
		{
			Initialise(jChallengePlayers);
			
			AB.XL = LK.KB(new Vector3(80f, 353f, 0f));
			// The start pose (80, 353, 0) matches the rotation that AnimateToJudgesScreen tweens
			// to, so entering directly looks the same as arriving by animation.
			AB.VL = roundsLayout.EC[jChallengePlayers.YB].OB;
			
			QB = YPC.GC(FB);
			roundsLayout.JC(jChallengePlayers);
			
			SLD.DB(jChallengePlayers.DC);
		}
		
		/// <summary>
		/// Displays details about each of the session coaches participating in the challenge.
		/// </summary>
		/// <param name='jChallengePlayers'>
		/// A collection of all of the challenge's participants.
		/// </param>
		public void ShowSessionCoaches(HOC jChallengePlayers)
		{
			Initialise(jChallengePlayers);
			
			AB.XL = LK.KB(new Vector3(110f, 0f, 0f));
			// The start pose (110, 0, 0) matches the values AnimateToSessionCoachesScreen uses.
			AB.VL = roundsLayout.FC[jChallengePlayers.YB].PB;
			
			QB = YPC.HC(FB);
			roundsLayout.KC(jChallengePlayers);
			
			SLD.DB(jChallengePlayers.DC);
		}

		/// <summary>
		/// Clears up any resources being used by this instance.
		/// </summary>
		protected override void UB()
		{
			// roundsLayout is the only resource this view releases here.
			UJ.AB(roundsLayout);
		}
		
		/// <summary>
		/// Initialises this instance.
		/// </summary>
		/// <param name='jRound'>
		/// The round that is being shown.
		/// </param>
		private void Initialise(HOC jRound)
		{
			NC("KnockoutVerticalView");
			BB = YPC.WB(GB, CB, requestSessionDetailsScreen);
			
			HB = YPC.YB(GB, CB, jRound.WB, jRound.XB);
			PB = YPC.AC(CB, NB);
			
			// A new layout replaces any previous one without releasing it first.
			roundsLayout = new XQC(jRound.EC);
		}
		
		/// <summary>
		/// A method that makes a player button available for interaction.
		/// </summary>
		/// <param name='jButton'>
		/// The button to enable.
		/// </param>
		private static void EnableButton(TPC jButton)
		{
			jButton.UB();
		}
	}
}
