/*
 * Per-bat CPU behaviour driven by Update, PostUpdate and ball-collision calls, with enable
 * (optionally delayed), disable, pause and resume.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts
{
	public interface ICpuScript
	{
		void CollidedWithBall( ICpuBat bat );

		void Disable();
			
		void Enable( float delay = 0 );
		
		void Pause();

		void PostUpdate( ICpuBat bat );
		
		void Resume();

		void Update( ICpuBat bat );
	}
}
