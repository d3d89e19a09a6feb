/*
 * Holds a lobby session and its owning context, and switches between states. JB ends the current
 * state with YL before starting the new one with VL. The constructor starts in a PSD state, and
 * Dispose ends whichever state is current.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class FSD : IDisposable
	{
		private UW session;

		private KSD owner;

		private LSD currentState;

		public RQD DB => FB.LD;

		public UW EB
		{
			get
			{
				return session;
			}
			private set
			{
				session = value;
			}
		}

		public KSD FB
		{
			get
			{
				return owner;
			}
			private set
			{
				owner = value;
			}
		}

		public LSD GB
		{
			get
			{
				return currentState;
			}
			private set
			{
				currentState = value;
			}
		}

		public ESD HB => FB.YC;

		public FSD(KSD context, UW lobbySession)
		{
			EB = lobbySession;
			FB = context;
			JB(new PSD(this));
		}

		public void Dispose()
		{
			TL.IB("> Disposing of OnlineLobbyContext");
			GB.YL();
		}

		public void IB()
		{
		}

		public void JB(LSD state)
		{
			if (GB != null)
			{
				GB.YL();
			}

			GB = state;
			GB.VL();
		}
	}
}
