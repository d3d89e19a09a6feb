/*
 * Declares the vertical knockout view, with a Prepare call and an Animate call for each of four
 * stages, each taking an Action, and a saved state that is a nullable int.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;

using System;

namespace Dalvitro.Unity.TTT.Interfaces.Ui
{
	public interface IVerticalKnockout : IView, IDisposable, IRestartMatches
	{
		void AnimateToFinal(Action oc);
		
		void AnimateToGroupStage(Action oc);
		
		void AnimateToQuarters(Action oc);
		
		void AnimateToSemis(Action oc);

		void PrepareForFinal(Action oc);
		
		void PrepareForGroupStage(Action oc);
		
		void PrepareForQuarters(Action oc);
		
		void PrepareForSemis(Action oc);

		int? SaveGameState();
	}
}
