/*
 * A JRE state whose DB builds a session from the match in OB and installs it on the game. DB then
 * starts the HME message through KB and calls NB.ML. GB simply calls AB.NB.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
	public sealed class LRE : JRE
	{
		public LRE(FVE owner) : base(owner)
		{
		}

		/// <summary>
		/// OB must be set before DB runs, because DB reads OB.HF at once.
		/// </summary>
		public PGE OB { private get; set; }

		public override void DB()
		{
			((LW)NB).ZI();
			VLE match = OB.HF;
			// The first argument is the negation of match.XB; the QAB and WX instances come from
			// OD.DB.
			IFE settings = new IFE(
					!(match.XB),
					(UW)MB.QB,
					((AAB)MB).RB,
					OD.DB<QAB>(),
					OD.DB<WX>(),
					match.WB);

			PZ multiplayer = OD.DB<OZ>().Multiplayer;

			YEE session = new YEE(MB, (settings), multiplayer);

			((AAB)MB).UB((NY)session);

			// AB.NB is passed as the callback, the same call that GB makes directly.
			KB.PC<HME>(new HME(),
							NB.KL,
							null,
							AB.NB);

			NB.ML();
		}

		public override void GB()
		{
			AB.NB();
		}
	}
}
