/*
 * Drives the group stage. It holds all groups, the group marked WB and the fixture list for that
 * group, and it shows either a fixture screen or a standings screen between matches. After a
 * played match, RecordResult stores both scores and computes every other fixture with NZC. It then
 * moves to the next fixture or shows the standings. Completing the standings resolves the other
 * groups and finds the TB entry's position. KC saves the groups, the fixtures and which screen is
 * open, so the loading constructor can reopen it.
 */
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Runtime.BD;

using System;
using System.Collections.Generic;
using System.Linq;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class SLC : PLC, IDisposable
	{
		private readonly int pointsPerGame;
		private readonly int gamesPerMatch;
		private readonly string stageName;
		private readonly Action<int> onGroupExit;
		private readonly Action onGroupWon;
		private readonly Action<SFD, IZ> onPlayMatch;
		private readonly Action onExit;
		private readonly LZC fixtures;
		/// <summary>
		/// Stays null until ShowNextFixture or ShowGroupStandings runs; KC then saves a null CB,
		/// which the loading constructor treats as no screen to reopen.
		/// </summary>
		private QNC groupScreen;
		private BDB playerGroup;
		private IList<BDB> groups;

		public SLC(DDB a, EUD b, string d, int e, int f, Action g, Action<SFD, IZ> h, Action i, Action<int> j)
		{
			stageName = d;
			gamesPerMatch = e;
			pointsPerGame = f;
			onExit = g;
			onPlayMatch = h;
			onGroupWon = i;
			onGroupExit = j;
			fixtures = new LZC(a, b.BB);
			set_HC(b.DB.Select(x => new BDB(a, x)).ToArray());
			// First throws if no group has WB set, so saved data must mark one group.
			set_GC(get_HC().First(x => x.WB));
			if (!b.CB.HasValue)
				return;
			// Only RNC.AB and RNC.BB are accepted; any other saved number throws.
			RNC table = (RNC)b.CB.Value;
			if (table == RNC.AB)
				ShowNextFixture();
			else if (table == RNC.BB)
				ShowGroupStandings();
			else
				throw new InvalidOperationException("Unrecognised Group Table: " + b.CB);
		}

		public SLC(string a, int b, int d, IList<OLC> e, Action f, Action<SFD, IZ> g, Action h, Action<int> i)
		{
			stageName = a;
			gamesPerMatch = b;
			pointsPerGame = d;
			onExit = f;
			onPlayMatch = g;
			onGroupWon = h;
			onGroupExit = i;
			// On a fresh start, the groups come from the flat player list, and the WB group's YB
			// members seed the fixtures before fixtures.JB runs.
			set_HC(CreateGroups(e));
			set_GC(get_HC().First(x => x.WB));
			get_GC().CC();
			fixtures = new LZC(get_GC().YB);
			fixtures.JB();
		}

		/// <summary>
		/// Group i takes players 4i to 4i+3, so group 2 holds indexes 8 to 11; a list shorter than
		/// 32 makes the indexing throw.
		/// </summary>
		private static IList<BDB> CreateGroups(IList<OLC> a)
		{
			BDB[] bdbArray = new BDB[8];
			for (int index = 0; index < 8; ++index)
			{
				int num = index * 4;
				bdbArray[index] = new BDB(index, new OLC[4]
				{
					a[num],
					a[num + 1],
					a[num + 2],
					a[num + 3]
				});
			}
			return bdbArray;
		}

		public KZC get_FC()
		{
			return fixtures.LB;
		}

		public BDB get_GC()
		{
			return playerGroup;
		}

		private void set_GC(BDB a)
		{
			playerGroup = a;
		}

		public IList<BDB> get_HC()
		{
			return groups;
		}

		private void set_HC(IList<BDB> a)
		{
			groups = a;
		}

		public bool AC
		{
			get { return false; }
		}

		public OLC BC
		{
			get { return fixtures.LB.DB; }
		}

		/// <summary>
		/// IC and JC both forward to groupScreen.ZN, so a screen must be showing before either is
		/// called.
		/// </summary>
		public void IC(Action a)
		{
			groupScreen.ZN(a);
		}

		public void Dispose()
		{
			UJ.AB((IDisposable)groupScreen);
		}

		public void JC(Action a)
		{
			groupScreen.ZN(a);
		}

		public void CC(TJD a)
		{
			RecordResult(a);
		}

		public void DC(TJD a)
		{
			RecordResult(a);
		}

		public EUD KC()
		{
			return new EUD()
			{
				DB = get_HC().Select(a => a.BC()).ToArray(),
				BB = fixtures.QB(),
				CB = groupScreen == null
					? new int?()
					: new int?(groupScreen.DN())
			};
		}

		private void ShowGroupStandings()
		{
			// The standings screen receives CompleteGroupStage, which is where the group stage's
			// outcome is decided.
			groupScreen = QNC.UN(onExit, CompleteGroupStage, get_GC(), stageName);
			MC.EB(a => groupScreen.BO(a))
				.GB(a => groupScreen.YN(a))
				.GB(() => BD.YC.IB())
				.FB(null);
		}

		private void ShowNextFixture()
		{
			// The fixture screen receives StartMatch, which turns its IZ argument into a call to
			// onPlayMatch.
			groupScreen = QNC.TN(onExit, (Action<IZ>)StartMatch, get_GC(), stageName, fixtures.PB);
			MC.EB(a => groupScreen.AO(get_FC(), a))
				.GB(a => groupScreen.XN(a))
				.GB(() => BD.YC.IB())
				.FB(null);
		}

		private void CompleteGroupStage()
		{
			ResolveOtherGroups();
			get_GC().AC();
			// FindIndex gives -1 when no entry has TB, which leads to onGroupExit(0). Index 2, for
			// example, calls onGroupExit(3).
			int index = get_GC().EC().ToList().FindIndex(a => a.TB);
			if (index == 0)
				onGroupWon();
			else
				onGroupExit(index + 1);
		}

		private void RecordResult(TJD a)
		{
			// The current fixture stays current while SimulateOtherFixtures runs, so the reference
			// check there skips it; fixtures.JB advances only afterwards.
			get_FC().CB.VB.PB(a.FB);
			get_FC().DB.VB.PB(a.GB);
			SimulateOtherFixtures();
		
			// When MB is false, the standings screen replaces the fixture screen instead of a new
			// fixture being shown.
			if (fixtures.MB) {
				fixtures.JB();
				ShowNextFixture();
			}
			else
				ShowGroupStandings();
		}

		private void StartMatch(IZ a)
		{
			SFD sfd = SFD.AC(BC.PB);
			onPlayMatch(sfd, a);
		}

		private void ResolveOtherGroups()
		{
			using (IEnumerator<BDB> enumerator = (get_HC()).GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					BDB current = enumerator.Current;
					// Groups with WB set are skipped. With VB set, each member lacking RB gets
					// WB(0). Otherwise Range(0, 4) picks one index from 0 to 3, and all other
					// members get WB(0).
					if (!current.WB) {
						if (current.VB)
							BK.AB<OLC>(current.YB.Where(a => !a.RB), a => a.WB(0));
						else {
							int index = UnityEngine.Random.Range(0, 4);
							BK.AB<OLC>(current.YB.Where((a, b) => b != index), a => a.WB(0));
						}
					}
				}
			}
		}

		private void SimulateOtherFixtures()
		{
			NZC nzc = new NZC();
			// One shared NZC produces each result from gamesPerMatch and pointsPerGame. FB goes to
			// the CB side and GB to the DB side, as in RecordResult.
			foreach (KZC allTeam in fixtures.KB) {
				if (allTeam != get_FC())
				{
					IQB teamOrNull1 = JQB.KD(allTeam.CB.PB);
					IQB teamOrNull2 = JQB.KD(allTeam.DB.PB);
					TJD tjd = nzc.CB(gamesPerMatch, pointsPerGame, new EAD(new SFD(teamOrNull1), teamOrNull1.UC), new EAD(new SFD(teamOrNull2), teamOrNull2.UC));
					allTeam.CB.VB.PB(tjd.FB);
					allTeam.DB.VB.PB(tjd.GB);
				}
			}
		}
	}
}
