/*
 * Ball spinner configured with bat spin, a human bat, an input-data callback and opt-in back spin.
 */
using System;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human
{
	public interface IHumanBallSpinner : IBallSpinner
	{
		void Configure( float batSpin, HumanBat bat, Func<HumanBallSpinnerInputData> inputDataProvider, bool allowBackSpin = false );
	}
}
