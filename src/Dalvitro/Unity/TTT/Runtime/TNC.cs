/*
 * FB calls GMD.FB, creates a CLD, and chains its ME and LE steps. GB wraps that view's JE result
 * as MainMenu, so FB must run before GB.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class TNC : WBB, IDisposable
	{
		private CLD view;

		public TNC ()
		{
		}

		public void Dispose ()
		{
		}

		public CLD FB ()
		{
			GMD.FB ();
			view = new CLD ();
			MC.EB (view.ME)
				.GB (view.LE)
				.FB ((Action)null);
			return view;
		}

		public DVD GB ()
		{
			DVD a = new DVD ();
			// Throws a NullReferenceException if FB has not yet assigned view.
			a.MainMenu = view.JE ();
			return a;
		}
	}
}
