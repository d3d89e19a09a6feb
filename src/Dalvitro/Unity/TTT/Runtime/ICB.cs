/*
 * Builds a CLD after calling GMD.FB and hands PlayIntro to its ME. PlayIntro passes the EM intro's
 * ME and SF steps to MC and then appends GMD.JB(0.3).
 */
using System;
using Dalvitro.Unity.TTT.Runtime;
using Lanrimex.Core;
using Lanrimex.Unity.Core.Frontend;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class ICB: WBB, IDisposable
	{
		private CLD scene;
		
		public void Dispose()
		{
		}
		
		public CLD FB()
		{
			GMD.FB();
			scene = new CLD();
			scene.ME(new Action(PlayIntro));
			return scene;
		}
		
		public DVD GB()
		{
			return null;
		}
		
		/// <summary>
		/// Reads the scene field, so FB must run first.
		/// </summary>
		private void PlayIntro()
		{
			GCB intro = scene.EM();
			XB sequence = MC.EB(new Action<Action>(intro.ME)).GB(new Action<Action>(intro.SF));
			sequence.GB(() => GMD.JB(0.3F)).FB(null);
		}
	}
}
