/*
 * Flags whether quit and restart are shown, builds win or loss animators from a name, table scorer
 * and summary card, the loss one also taking a bat, and broadcasts outcome events.
 */
using System;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
	public interface IMatchCompleteStrategy : IDisposable
	{
		bool DisplayQuitRestart { get; }

		IMatchCompleteAnimator GetAnimatorForLoss( string name, TableScorer tableScorer, SummaryScoreCard scoreCard, IBat bat );
		IMatchCompleteAnimator GetAnimatorForWin( string name, TableScorer tableScorer, SummaryScoreCard scoreCard );

		void BroadcastEventForLoss();
		void BroadcastEventForWin();
	}
}
