/*
 * Prepares and tears down a multiplayer entry point. QJ resets ACB and DDD.MP, then starts the
 * session held by GHE.VB and opens a mode handle chosen from GHE.VB.LB. When GHE.WB is false, it
 * loads level 1 instead. PJ and KJ both dispose of the session, and KJ also disposes of the mode
 * handle.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
	public abstract class MultiplayerEntryPointBase : ODB
	{
		private NY session;
		private UHB modeHandle;


		protected MultiplayerEntryPointBase(Func<JD> factory) : base(factory)
		{
			return;
		}

		[NF]
		private static void LoadFallbackLevel()
		{
			ACB.EB();
			DDD.MP = new CCB();
			UnityEngine.Application.LoadLevel(1);
			return;
		}

		protected override void PJ()
		{
			UJ.AB(session);
			GHE.VB.TB();
			return;
		}

		protected override void QJ()
		{
			ACB.EB();
			DDD.MP = new CCB();
			if (GHE.WB)
			{
				CreateModeHandle();
				session = GHE.VB.MB;
				session.FL();
			}
			else
			{
				// On this path, LoadFallbackLevel runs the ACB and DDD.MP reset a second time
				// before it loads the level.
				LoadFallbackLevel();
			}
			return;
		}

		protected override void KJ()
		{
			TL.IB("Disposing of MultiplayerEntryPointBase");
			base.KJ();
			UJ.AB(session);
			UJ.AB(modeHandle);
			return;
		}

		private void CreateModeHandle()
		{
			switch (GHE.VB.LB)
			{
			case ZX.BB:
				modeHandle = LHB.KHB.LB(GIB.DB);
				break;
			case ZX.AB:
				modeHandle = LHB.KHB.LB(GIB.CB);
				break;
			default:
				modeHandle = LHB.KHB.LB(GIB.AB);
				break;
			}
			return;
		}
	}
}
