/*
 * Builds the data for each tournament stage, with each factory layering on the one before: FC
 * fills eight four-team groups and picks EC from the tournament's GB, PB adds four quarter-final
 * pairings, QB adds two semi-finals and RB adds the final. Each later factory replaces DC with its
 * own message and calls SetTeams to put the current match's flagged team in WB and its opponent in
 * XB.
 */
using System.Collections.Generic;

namespace Dalvitro.Unity.TTT.Runtime {
	public sealed class HOC : EOC {
		public int TB { get; private set; }
		public SVB UB { get; private set; }
		public EOC.COC VB { get; private set; }
		public HOC.GOC[] GC { get; private set; }
		public string WB { get; private set; }
		public string XB { get; private set; }
		public int YB { get; private set; }
		public EOC.COC[] ZB { get; private set; }
		public EOC.COC[] CC { get; private set; }
		public string DC { get; private set; }
		public DVB EC { get; private set; }
		public HOC() {
		}
		/// <summary>
		/// Builds through QB with position and index 0, so TB ends at 0 while YB is reset to the
		/// given position.
		/// </summary>
		public static HOC RB(SVB tournament, int position, IList<BDB> groups, IList<CDB> quarterFinals, IList<CDB> semiFinals, CDB final) {
			HOC stage = HOC.QB(tournament, 0, 0, groups, quarterFinals, semiFinals);
			object[] array = new object[1];
			array[0] = tournament.JB;
			stage.DC = JK.BB("The Final of the {0}. Good luck!", array);
			stage.YB = position;
			stage.VB = new EOC.COC(3, final.KB);
			HOC.SetTeams(stage, final);
			return stage;
		}
		public static HOC FC(SVB tournament, int position, IList<BDB> groups) {
			HOC stage = new HOC();
			stage.UB = tournament;
			object[] array = new object[1];
			array[0] = tournament.JB;
			stage.DC = JK.BB("The {0} starts with a group stage. Good luck!", array);
			stage.GC = new HOC.GOC[8];
			stage.TB = position;
			for (int i = 0; i < 8; i++) {
				OLC[] teams = groups[i].YB;
				stage.GC[i] = new HOC.GOC(teams);
			}
			// If GB matches none of the three values, EC stays null.
			if (tournament.GB == SZB.AB) {
				stage.EC = new MVB();
			} else {
				if (tournament.GB == SZB.BB) {
					stage.EC = new QVB();
				} else {
					if (tournament.GB == SZB.CB) {
						stage.EC = new OVB();
					}
				}
			}
			return stage;
		}
		public static HOC PB(SVB tournament, int position, int matchIndex, IList<BDB> groups, IList<CDB> quarterFinals) {
			HOC stage = HOC.FC(tournament, position, groups);
			object[] array = new object[1];
			array[0] = tournament.JB;
			stage.DC = JK.BB("The Quarter Finals of the {0}.", array);
			// Replaces the position that FC stored in TB with matchIndex; the position moves to
			// YB.
			stage.TB = matchIndex;
			stage.YB = position;
			stage.ZB = new EOC.COC[4];
			for (int i = 0; i < 4; i++) {
				OLC[] teams = quarterFinals[i].KB;
				stage.ZB[i] = new EOC.COC(1, teams);
			}
			HOC.SetTeams(stage, quarterFinals[matchIndex]);
			return stage;
		}
		public static HOC QB(SVB tournament, int position, int matchIndex, IList<BDB> groups, IList<CDB> quarterFinals, IList<CDB> semiFinals) {
			// Passing 0 to PB means WB and XB first come from quarter-final 0, and the semi-final
			// then replaces them.
			HOC stage = HOC.PB(tournament, 0, 0, groups, quarterFinals);
			object[] array = new object[1];
			array[0] = tournament.JB;
			stage.DC = JK.BB("The Semi Finals of the {0}.", array);
			stage.TB = matchIndex;
			stage.YB = position;
			stage.CC = new EOC.COC[2];
			for (int i = 0; i < 2; i++) {
				OLC[] teams = semiFinals[i].KB;
				stage.CC[i] = new EOC.COC(2, teams);
			}
			HOC.SetTeams(stage, semiFinals[matchIndex]);
			return stage;
		}
		/// <summary>
		/// Index 0 is checked first, so if both teams are flagged the first goes in WB; if neither
		/// is flagged, WB and XB keep the values from an earlier call.
		/// </summary>
		private static void SetTeams(HOC stage, CDB match) {
			if (match.KB[0].TB) {
				stage.WB = match.KB[0].UB;
				stage.XB = match.KB[1].UB;
				return;
			}
			if (match.KB[1].TB) {
				stage.WB = match.KB[1].UB;
				stage.XB = match.KB[0].UB;
			}
		}
		public sealed class GOC {
			public EOC.DOC[] BB { get; private set; }
			public GOC(IList<OLC> teams) {
				this.BB = new EOC.DOC[4];
				for (int i = 0; i < 4; i++) {
					this.BB[i] = new EOC.DOC(0, teams[i]);
				}
			}
		}
	}
}
