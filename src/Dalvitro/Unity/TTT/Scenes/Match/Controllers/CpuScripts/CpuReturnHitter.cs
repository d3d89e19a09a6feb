/*
 * Plays the CPU's return when its bat touches the ball. If a ball was set, the collision disables
 * this script, records the hit, builds a scenario from the ball and end, lets the character pick a
 * return shot for the ball position, and launches it through MakeTheShot.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts
{
	using Lanrimex.Core.Diagnostics;
	using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns;
	using Models;
	using Widgets;
	using Lanrimex.Core.Diagnostics;

	[Logger(LogLevels.All, "/logs/cpuBallHitter.log")]
	public class CpuReturnHitter : CpuHitterBase
	{
		private readonly ICpuPlayerCharacter character;

		public CpuReturnHitter(int endMultiplier, ICpuPlayerCharacter character) :
			base(endMultiplier, character.Attributes)
		{
			this.character = character;
		}

		protected override void OnCollidedWithBall(ICpuBat bat)
		{
			if (ball == null)
				return;

			// Disabling first makes CpuScript ignore further collisions until the script is
			// enabled again, so one contact yields one shot.
			Disable();
			character.Attributes.RecordPlayerHitBall(bat);

			var scenario = character.GetScenario(ball, endMultiplier);
			Debug.Cpu.LogScenario(scenario);

			var returnShot = character.SelectReturnShot(ball.Position, scenario);
			Debug.Cpu.LogShot(returnShot);

			MakeTheShot(bat, returnShot, scenario);
		}
	}
}
