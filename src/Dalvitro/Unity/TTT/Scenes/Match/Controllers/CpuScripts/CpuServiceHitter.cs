/*
 * Strikes a CPU serve when the tossed ball comes back down to about 3.5 in Y. Each unpaused update
 * compares the ball's height with the previous one; once falling and roughly at 3.5, the script
 * disables itself, snaps the ball to exactly 3.5, picks a service shot if none was chosen, and
 * fires it with a scenario whose three positions are the current ball position.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts
{
	using Lanrimex.Core.Diagnostics;
	using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services;
	using Models;
	using Widgets;
	using Lanrimex.Core.Diagnostics;
	using Dalvitro.Unity.Extensions;

	[Logger(LogLevels.All, "/logs/cpuBallHitter.log")]
	public class CpuServiceHitter : CpuHitterBase
	{
		private readonly ICpuPlayerCharacter character;
		/// <summary>
		/// Ball height from the previous update; starts at 0 and is only updated while the strike
		/// condition fails.
		/// </summary>
		private float lastY;

		public CpuServiceHitter(int endMultiplier, ICpuPlayerCharacter character) :
			base(endMultiplier, character.Attributes)
		{
			this.character = character;
		}

		public ICpuServiceShot SelectNextShot()
		{
			NextShot = character.SelectServiceShot();
			Debug.Cpu.LogShot(NextShot);
			return NextShot;
		}

		public ICpuServiceShot NextShot { get; private set; }

		protected override void OnUpdate(ICpuBat bat)
		{
			if (paused)
				return;

			if (ball.Y < lastY && ball.Y.RoughlyEquals(3.5f, 1))
			{
				Disable();
				ball.Y = 3.5f;

				// NextShot may be chosen ahead through SelectNextShot; this class never clears it,
				// so a chosen shot persists.
				if (NextShot == null)
					SelectNextShot();

				MakeTheShot(bat, NextShot,
					new Scenario(
						ball.Position,
						ball.Position,
						ball.Position,
						endMultiplier,
						ball.ServiceType));
			}
			else
			{
				lastY = ball.Y;
			}
		}
	}
}
