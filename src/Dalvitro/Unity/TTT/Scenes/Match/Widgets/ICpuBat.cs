/*
 * CPU bat that adds a way to assign the ball.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Widgets
{
	public interface ICpuBat : IBat
	{
		void SetBall( IBall ball );
	}
}
