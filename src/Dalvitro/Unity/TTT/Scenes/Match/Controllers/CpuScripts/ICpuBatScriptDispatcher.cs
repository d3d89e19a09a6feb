/*
 * Exposes a list of CPU scripts, takes a CPU bat through Configure, and offers disable-all, pause
 * and resume.
 */
using System.Collections.Generic;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts
{
	public interface ICpuBatScriptDispatcher
	{
		IList<ICpuScript> Scripts { get; }
		void Configure( ICpuBat bat );

		void DisableAllScripts();
		
		void Pause();
		
		void Resume();
	}
}
