/*
 * Prepares match-up data and match-time helpers. A match-up looks up the opponent team by id and
 * turns it into display strings, ids, colours and two four-entry rating arrays. The bracket
 * builders place the player in a 32-slot draw and seed chosen teams into positions found by
 * walking nested blocks whose widths come from GK.IB(2, level). They then fill the remaining slots
 * from a generator that draws unused player slots, six per team. The other types are small
 * strategies: aim helpers that project or snap a shot destination, a watcher that reports the ball
 * out on ticks while armed, a contact marker gated by enable and loading flags, and pattern
 * factories that build a fresh pattern per request.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Lanrimex.Unity.Core;

	/// <summary>
	/// Holds the text, ids, colours and rating arrays for one match-up; team 1 comes from CNC
	/// through BC, team 2 is resolved once from JQB in the constructor.
	/// </summary>
	public sealed class GWB
	{
		public GWB(int firstToSets, int format, int team2Id, string team1Player, int team1Id, ushort team1Colour, int? team2Colour)
		{
			var team2 = JQB.KD(team2Id);

			// BC runs first so OB, PB and QB are filled before the team-2 fields.
			this.BC(team1Id);
			// PC has newlines turned into spaces and RC has each space doubled; AC below uses the
			// raw RC, not VB.
			this.UB = team2.PC.Replace("\n", " ");
			this.VB = team2.RC.Replace(" ", "  ");
			this.RB = team2.QC;
			this.WB = team1Player;
			this.TB = team2Colour;
			this.YB = team1Colour;

			// One entry per star number 1 to 4 from the same rating; e.g. XC = 2.5 gives DB, DB,
			// EB, CB, since 2.5 - 3 = -0.5 still passes the -0.5 test and 2.5 - 4 = -1.5 does not.
			this.XB = new[]
			{
				GetMatchShotFromRating(1, team2.XC),
				GetMatchShotFromRating(2, team2.XC),
				GetMatchShotFromRating(3, team2.XC),
				GetMatchShotFromRating(4, team2.XC),
			};
			this.ZB = new[]
			{
				GetMatchShotFromRating(1, team2.YC),
				GetMatchShotFromRating(2, team2.YC),
				GetMatchShotFromRating(3, team2.YC),
				GetMatchShotFromRating(4, team2.YC),
			};

			var setRules = "in a first to {0}\n{1} match";
			// Format 1 gives the single-set text; any other value, including 0, is put into the
			// best-of text.
			var setFormat = format != 1 ? JK.BB("best of {0}", new object[] { format }) : "single set";
			this.SB = JK.BB(setRules, new object[] { firstToSets, setFormat });
			var matchUp = "{0} vs {1}. Good luck!";
			this.AC = JK.BB(matchUp, new object[] { team1Player, team2.RC });
		}

		public string WB { get; private set; }

		public int PB { get; private set; }

		public string UB { get; private set; }

		public int RB { get; private set; }

		public string OB { get; private set; }

		public string VB { get; private set; }

		public string QB { get; private set; }

		public int? TB { get; private set; }

		public string SB { get; private set; }

		public YH[] XB { get; private set; }

		public ushort YB { get; private set; }

		public YH[] ZB { get; private set; }

		public string AC { get; private set; }

		/// <summary>
		/// Public so the team-1 side can be swapped later; only OB, PB and QB change, and the
		/// colour stays until CC is called.
		/// </summary>
		public void BC(int team1Id)
		{
			var team = CNC.MB(team1Id);
			this.OB = team.QB;
			this.PB = team1Id;
			this.QB = team.SB;
		}

		public void CC(ushort colour)
		{
			this.YB = colour;
		}

		/// <summary>
		/// At or above the star number gives DB, up to half a point below gives EB, anything lower
		/// gives CB.
		/// </summary>
		private static YH GetMatchShotFromRating(int starNumber, float rating)
		{
			if (rating - starNumber >= 0)
				return JR.DB;
			if (rating - starNumber >= -0.5f)
				return JR.EB;
			return JR.CB;
		}
	}

	public sealed class HWB : IQB
	{
		private readonly TZC team;

		public HWB(string name, int id, int rating, float fhsf, float lsss, string username, TZC team)
		{
			this.team = team;
			this.RC = name;
			this.PC = username;
			this.QC = id;
			this.OC = rating;
			this.XC = fhsf;
			this.YC = lsss;
		}

		public int OC { get; private set; }

		public string PC { get; private set; }

		public int QC { get; private set; }

		public string RC { get; private set; }

		public int SC { get; private set; }

		public string TC { get; private set; }

		public float UC { get; private set; }

		public LQB VC { get; private set; }

		public string WC { get; private set; }

		public float XC { get; private set; }

		public float YC { get; private set; }

		public QZC ZC() { return this.team; }

		public KQB AD(int index) { return default(KQB); }
	}

	public sealed class IWB : WCB
	{
		public IWB() { }

		/// <summary>
		/// Extends the ball's line from LB through JB, both flattened by LK.IB, until z reaches
		/// 4.496, at y 2.498. E.g. start (0, 0) and current (1, 2) give slope 2, so x = 4.496 / 2 =
		/// 2.248. If the ball moved only along z, deltaX is 0, the slope is infinite and x stays at
		/// start.x.
		/// </summary>
		private static UnityEngine.Vector3 ProjectToBaseline(ZJC ball)
		{
			var start = LK.IB(ball.LB, 0f);
			var current = LK.IB(ball.JB, 0f);
			var deltaX = current.x - start.x;
			var deltaZ = current.z - start.z;
			var slope = deltaZ / deltaX;
			var distanceZ = 4.496f - start.z;
			var distanceX = distanceZ / slope;
			return new UnityEngine.Vector3(start.x + distanceX, 2.498f, start.z + distanceZ);
		}

		/// <summary>
		/// nearX is where the line from LB to the target sits after moving GK.AB(start.z) along z;
		/// x is then blended from nearX and z from 0.8 toward the target by amount through GK.WB,
		/// keeping target.y.
		/// </summary>
		private static UnityEngine.Vector3 InterpolateTowards(float amount, ZJC ball, UnityEngine.Vector3 target)
		{
			var start = LK.IB(ball.LB, 0f);
			var deltaX = target.x - start.x;
			var deltaZ = target.z - start.z;
			var slope = deltaZ / deltaX;
			var distanceZ = GK.AB(start.z);
			var distanceX = distanceZ / slope;
			var nearX = start.x + distanceX;
			const float NearZ = 0.8f;
			return new UnityEngine.Vector3(GK.WB(amount, nearX, target.x), target.y, GK.WB(amount, NearZ, target.z));
		}

		/// <summary>
		/// The baseline projection becomes the target that InterpolateTowards blends toward.
		/// </summary>
		public UnityEngine.Vector3 DB(float amount, ZJC ball, float unused)
		{
			UnityEngine.Vector3 target = ProjectToBaseline(ball);
			return InterpolateTowards(amount, ball, target);
		}
	}

	/// <summary>
	/// Snaps an aimed destination onto the nearest bound shot direction; the shots are read from
	/// the delegate on every call.
	/// </summary>
	public sealed class KWB : JWB
	{
		private readonly System.Func<RIC[]> _getBoundShots;

		public KWB(System.Func<RIC[]> getBoundShots)
		{
			this._getBoundShots = getBoundShots;
		}

		/// <summary>
		/// Keeps the original aim distance but may swap the direction; with no bound shot within
		/// 0.09 radians of the aim angle, the destination comes back unchanged.
		/// </summary>
		public UnityEngine.Vector3 BB(ZJC ball, UnityEngine.Vector3 destination)
		{
			var ballPosition = ball.JB;
			var aimVector = LK.IB(destination, 0f) - LK.IB(ballPosition, 0f);
			var distance = aimVector.magnitude;
			var angle = UnityEngine.Mathf.Atan(aimVector.x / aimVector.z);
			var nearestShot = GetSmallestAngleShot(this._getBoundShots(), ballPosition, angle);
			if (nearestShot == null)
				return destination;
			return RecalculateDestination(nearestShot.GB, ballPosition, distance);
		}

		private static float GetDestinationAngle(UnityEngine.Vector3 ballPosition, UnityEngine.Vector3 destination)
		{
			var horizontalDestination = LK.IB(destination, 0f);
			var from = LK.IB(ballPosition, 0f);
			var delta = horizontalDestination - from;
			return UnityEngine.Mathf.Atan(delta.x / delta.z);
		}

		/// <summary>
		/// Shots with HB set are skipped. The limit shrinks to each accepted difference, so later
		/// shots must be strictly closer and ties keep the earlier shot; e.g. differences 0.05,
		/// 0.03, 0.03 pick the second.
		/// </summary>
		private static RIC GetSmallestAngleShot(
			IEnumerable<RIC> boundShots,
			UnityEngine.Vector3 ballPosition,
			float ballAngle)
		{
			RIC nearestShot = null;
			float angleLimit = 0.09f;
			foreach (var boundShot in boundShots)
			{
				if (boundShot.HB)
					continue;

				var angleToShot = GetDestinationAngle(ballPosition, boundShot.GB);
				var diff = GK.AB(angleToShot - ballAngle);
				if (diff >= angleLimit)
					continue;

				angleLimit = diff;
				nearestShot = boundShot;
			}
			return nearestShot;
		}

		/// <summary>
		/// Mathf.Atan yields an angle in (-π/2, π/2), so Cos is positive and the new point never
		/// lies behind the ball in z.
		/// </summary>
		private static UnityEngine.Vector3 RecalculateDestination(
			UnityEngine.Vector3 shotDestination,
			UnityEngine.Vector3 ballPosition,
			float shotDistance)
		{
			var aimVector = (LK.IB(shotDestination, 0f) - LK.IB(ballPosition, 0f));
			var angle = UnityEngine.Mathf.Atan(aimVector.x / aimVector.z);
			var dist = shotDistance;
			var shotXDiff = UnityEngine.Mathf.Sin(angle) * dist;
			var shotZDiff = UnityEngine.Mathf.Cos(angle) * dist;
			return new UnityEngine.Vector3(ballPosition.x + shotXDiff, 2.498f, ballPosition.z + shotZDiff);
		}
	}

	public sealed class MWB : LWB
	{
		public MWB() { }

		public SXB AB(float power, float vneg)
		{
			// The FYB distance is GK.EB(power, 0, 1) times GK.WB(vneg, 0.05, 0.15), always paired
			// with -1.
			float aimDistance = GK.EB(power, 0f, 1f) * GK.WB(vneg, 0.05f, 0.15f);
			return new FYB(aimDistance, -1);
		}
	}

	public sealed class OWB : NWB
	{
		public OWB() { }

		/// <summary>
		/// Same fixed point for any value and index.
		/// </summary>
		public UnityEngine.Vector3 DB(float value, int index)
		{
			return new UnityEngine.Vector3(-2f, 3.5f, 5.5f);
		}

		public void EB() { }

		public void FB(UnityEngine.Vector3 position) { }
	}

	/// <summary>
	/// Adapts CCC to CWB; the controller is built from the ball and team, and JB, KB and MB have
	/// empty bodies.
	/// </summary>
	public sealed class PWB : CWB, System.IDisposable
	{
		private readonly DCC team;
		private readonly CCC soundController;

		public PWB(DCC team, QD ball = null)
		{
			this.team = team;
			this.soundController = new CCC(ball, team);
		}

		/// <summary>
		/// No field of its own; reads and writes the controller's OB.
		/// </summary>
		public QD IB
		{
			get { return this.soundController.OB; }
			set { this.soundController.OB = value; }
		}

		public void PB()
		{
			this.soundController.KB();
		}

		public void QB(Action onComplete)
		{
			this.soundController.LB(onComplete);
		}

		public void JB(Action<Action> release, Action<Action> lockBall) { }

		public void KB() {}

		/// <summary>
		/// onComplete runs right after MB on the same call, so it must not be null here, unlike
		/// OB's optional callback.
		/// </summary>
		public void LB(Action onComplete)
		{
			this.soundController.MB();
			onComplete();
		}

		public void Dispose()
		{
			UJ.AB(this.soundController);
		}

		public void MB() {}

		public string NB() { return this.team.SB; }

		/// <summary>
		/// Gives the controller's NB to MC.EB as the step, sets 0.1f through HB and the callback
		/// through GB; a null onComplete is passed along as is.
		/// </summary>
		public void OB(Action onComplete = null)
		{
			MC.EB(new Action<Action>(this.soundController.NB))
			  .HB(0.1f)
			  .GB(onComplete)
			  .FB(null);
		}
	}

	/// <summary>
	/// Fills a 32-entry bracket around a random group of four: the player takes the group's last
	/// slot, the first three seeds fill the rest of the group, and later seeds go into ever larger
	/// neighbouring blocks.
	/// </summary>
	public sealed class QWB
	{
		public QWB(string playerName, ushort playerColour, int[] seededIds, int[] otherIds)
		{
			this._playerName = playerName;
			_team1Colour = playerColour;
			_team1Ids = seededIds;
			_team2Ids = otherIds;
			// Unity's int Range excludes the upper bound, so the group is 0 to 7 and the player
			// slot group*4 + 3 runs from 3 to 31.
			this._group = UnityEngine.Random.Range(0, 8);
		}

		public OLC[] FB()
		{
			OLC[] bookings = new OLC[32];
			bookings[this._group * 4 + 3] = OLC.JB(this._playerName, _team1Colour);
			this.AddSeededEntries(bookings);
			FillRemainingEntries(bookings);
			return bookings;
		}

		private void AddSeededEntries(OLC[] bookings)
		{
			int[] positions = this.GetSeededPositions();
			// Each seeded id goes to the position with the same index, so both arrays have one
			// entry per seeded id.
			for (int index = 0; index < _team1Ids.Length; index++)
			{
				var id = _team1Ids[index];
				var team = JQB.KD(id);

				int position = positions[index];
				bookings[position] = OLC.KB(id, team.TC, team.RC, team.QC);
			}
		}

		private void FillRemainingEntries(OLC[] bookings)
		{
			TWB generator = new TWB(this._team2Ids);

			// With six seeds this makes 25 draws, so at least five team ids are needed for every
			// draw to find a free slot.
			for (int index = 0; index < bookings.Length; index++)
			{
				if (bookings[index] == null)
				{
					bookings[index] = generator.FB();
				}
			}
		}

		/// <summary>
		/// Writes exactly six positions, so six seeded ids are expected. With GK.IB(2, n) as 2 to
		/// the n and groupStart 8, the seeds take offsets 0 to 2 in random order, then one slot
		/// each from 12 to 15, 0 to 7 and 16 to 31.
		/// </summary>
		private int[] GetSeededPositions()
		{
			int groupStart = this._group * 4;
			int[] positions = new int[_team1Ids.Length];
			SWB.RWB section = new SWB.RWB(2, groupStart);
			int[] offsets = new int[3];
			offsets[1] = 1;
			offsets[2] = 2;
			var shuffledOffsets = System.Linq.Enumerable.ToArray<int>(CK.CB<int>(offsets));
			positions[0] = groupStart + shuffledOffsets[0];
			positions[1] = groupStart + shuffledOffsets[1];
			positions[2] = groupStart + shuffledOffsets[2];
			section = section.FB();
			positions[3] = UnityEngine.Random.Range(section.DB, section.CB + 1);
			section = section.EB().FB();
			positions[4] = UnityEngine.Random.Range(section.DB, section.CB + 1);
			section = section.EB().FB();
			positions[5] = UnityEngine.Random.Range(section.DB, section.CB + 1);
			return positions;
		}

		private readonly ushort _team1Colour;

		private readonly string _playerName;

		private readonly int[] _team1Ids;

		private readonly int[] _team2Ids;

		private readonly int _group;
	}

	/// <summary>
	/// Same fill as QWB, but the player sits at a given column and any number of seeds move outward
	/// from it one block level at a time; zero seeds give no positions.
	/// </summary>
	public sealed class SWB
	{
		public SWB(string playerName, ushort playerColour, int[] seededIds, int[] otherIds, int column)
		{
			this._playerName = playerName;
			this._team1Colour = playerColour;
			this._team1Ids = seededIds;
			this._team2Ids = otherIds;
			this._column = column;
		}

		public OLC[] FB()
		{
			OLC[] bookings = new OLC[32];
			bookings[this._column] = OLC.JB(this._playerName, _team1Colour);
			this.AddSeededEntries(bookings);
			FillRemainingEntries(bookings);
			return bookings;
		}

		private void AddSeededEntries(OLC[] bookings)
		{
			int[] positions = this.GetSeededPositions();
			for (int index = 0; index < _team1Ids.Length; index++)
			{
				var id = _team1Ids[index];
				var team = JQB.KD(id);

				int position = positions[index];
				bookings[position] = OLC.KB(id, team.TC, team.RC, team.QC);
			}
		}

		private void FillRemainingEntries(OLC[] bookings)
		{
			TWB generator = new TWB(this._team2Ids);
			for (int index = 0; index < bookings.Length; index++)
			{
				if (bookings[index] == null)
				{
					bookings[index] = generator.FB();
				}
			}
		}

		/// <summary>
		/// The first seed takes the other slot of the column's pair, and each later seed takes a
		/// random slot in the sibling block one level up. E.g. column 5 with widths 1, 2, 4 gives
		/// 4, then 6 to 7, then 0 to 3.
		/// </summary>
		private int[] GetSeededPositions()
		{
			int num = _team1Ids.Length;
			int[] array = new int[num];
			SWB.RWB section = new SWB.RWB(this._column);
			if (num > 0)
			{
				section = section.EB();
				// If the pair starts at the column itself, the seed takes the pair's upper slot
				// instead.
				array[0] = ((section.DB != this._column) ? section.DB : section.CB);
			}
			if (num > 1)
			{
				section = section.FB();
				array[1] = UnityEngine.Random.Range(section.DB, section.CB + 1);
			}
			for (int i = 2; i < num; i++)
			{
				section = section.EB().FB();
				array[i] = UnityEngine.Random.Range(section.DB, section.CB + 1);
			}
			return array;
		}

		private readonly ushort _team1Colour;

		private readonly string _playerName;

		private readonly int[] _team1Ids;

		private readonly int[] _team2Ids;

		private readonly int _column;

		/// <summary>
		/// A block starting at DB with width GK.IB(2, level); CB is its last slot, inclusive, which
		/// is why callers add 1 for Random.Range.
		/// </summary>
		public struct RWB
		{
			public RWB(int start)
				: this(0, start)
			{
			}

			public RWB(int level, int start)
			{
				this._level = level;
				this.DB = start;
			}

			public int CB
			{
				get
				{
					return this.DB + GK.IB(2, this._level) - 1;
				}
			}

			public int DB { get; private set; }

			/// <summary>
			/// Moves to the enclosing block one level up; both branches equal DB - DB % the larger
			/// width.
			/// </summary>
			public SWB.RWB EB()
			{
				int num = GK.IB(2, this._level + 1);
				int num2 = this.DB % num;
				int num3 = (num2 == 0) ? this.DB : (this.DB - num2);
				return new SWB.RWB(this._level + 1, num3);
			}

			/// <summary>
			/// Moves to the same-level neighbour within the enclosing block: a start on a multiple
			/// of the larger width moves up one width, any other moves down by its remainder; e.g.
			/// with widths 4 and 8, start 8 goes to 12 and 12 back to 8.
			/// </summary>
			public SWB.RWB FB()
			{
				int num = GK.IB(2, this._level + 1);
				int num2 = GK.IB(2, this._level);
				int num3 = this.DB % num;
				int num4 = (num3 == 0) ? (this.DB + num2) : (this.DB - num3);
				return new SWB.RWB(this._level, num4);
			}

			private readonly int _level;
		}
	}

	/// <summary>
	/// Hands out entries from six player slots per team, each slot once while free ones remain,
	/// with ids counting up from 100.
	/// </summary>
	public sealed class TWB
	{
		private readonly bool[] _taken;

		private readonly int[] _teamIds;

		private readonly System.Random _random;

		private int _nextId;

		public TWB(int[] teamIds)
		{
			_teamIds = teamIds;
			// With an empty id array the pool has no slots and the first FB call fails indexing
			// it.
			this._taken = new bool[teamIds.Length * 6];
			this._random = new System.Random();
			this._nextId = 100;
		}

		public OLC FB()
		{
			int slot;
			int attempts = 0;
			// Probing stops at a free slot or after 1000 tries; then the last slot drawn is reused
			// even if taken, so a full pool yields repeats rather than looping forever.
			for (; ; )
			{
				slot = this._random.Next(0, this._taken.Length);
				if (!this._taken[slot])
				{
					break;
				}
				attempts++;
				if (attempts >= 1000)
				{
					break;
				}
			}
			this._taken[slot] = true;
			// Slot 14, for example, maps to team index 2 and player index 3; player indices run 1
			// to 6.
			int teamIndex = slot / 6;
			int playerIndex = slot % 6 + 1;
			int teamId = _teamIds[teamIndex];
			var kqb = JQB.KD(teamId).AD(playerIndex);
			int id = this._nextId++;
			return OLC.LB(id, kqb.HB, kqb.HB, kqb.EB);
		}
	}

	/// <summary>
	/// Checks the ball on every BD.AD.JC tick while armed and calls back when a bound trips; the
	/// subscription lasts from construction until Dispose.
	/// </summary>
	public sealed class UWB : System.IDisposable
	{
		private readonly Action<FJD> _onBallOut;
		private FJD _ball;
		private bool _isWatching;

		public UWB(Action<FJD> onBallOut)
		{
			_onBallOut = onBallOut;
			BD.AD.JC += new System.Action(OnTick);
		}

		/// <summary>
		/// The flag is cleared first, so an SFD state disarms while every other state arms.
		/// </summary>
		public void DB(PFD state)
		{
			_isWatching = false;
			if (state is SFD)
			{
				return;
			}
			_isWatching = true;
		}

		public void EB()
		{
			_isWatching = false;
		}

		public void FB()
		{
		}

		public void Dispose()
		{
			// Removal works with a new delegate because delegates with the same target and method
			// compare equal.
			BD.AD.JC -= new System.Action(this.OnTick);
		}

		public void GB()
		{
			_isWatching = false;
		}

		/// <summary>
		/// Must be set before arming, since OnTick casts it to QD on every armed tick.
		/// </summary>
		public void HB(FJD ball)
		{
			this._ball = ball;
		}

		private void ReportBallOut()
		{
			// Disarming before the callback means later ticks report nothing until the watcher is
			// armed again.
			_isWatching = false;
			HG.BB(_onBallOut, this._ball);
		}

		private void OnTick()
		{
			if (!_isWatching)
			{
				return;
			}
			// Checked in order: FM below 2.098 while WL.BB.y is negative; then, once GM exceeds 1,
			// EM beyond ±3.2 with WL.BB.x of the same sign; last, GM above 4.896 alone.
			if (((QD)this._ball).FM < 2.0979998f && ((QD)this._ball).WL.BB.y < 0f)
			{
				ReportBallOut();
				return;
			}
			if (((QD)this._ball).GM > 1f)
			{
				if (((QD)this._ball).EM < -3.2f && ((QD)this._ball).WL.BB.x < 0f)
				{
					ReportBallOut();
					return;
				}
				if (((QD)this._ball).EM > 3.2f && ((QD)this._ball).WL.BB.x > 0f)
				{
					ReportBallOut();
					return;
				}
			}
			if (((QD)this._ball).GM > 4.896f)
			{
				ReportBallOut();
			}
		}
	}

	/// <summary>
	/// Shows one contact marker at a clamped position and hides it again; EB records that it is
	/// showing, and showing needs FB to have enabled it and no asset load in progress.
	/// </summary>
	public class VWB : System.IDisposable
	{
		protected readonly QD AB;

		private readonly SM _ballMarker;

		private bool _isEnabled;

		private bool _assetLoading;

		protected bool EB;

		public VWB(IJD.GJD color)
		{
			var bundle = new TM(XQ.BP.EB, XQ.WQ.GP.HB, null);
			_ballMarker = bundle.RB();

			// The colour goes onto the same material that YL.LR then builds AB from.
			SetMarkerColour(color);

			const string name = "BallTableContactMarker";
			UnityEngine.Material material = _ballMarker.VB;
			var layer = YED.AD;
			var shader = BNC.AB;
			var sz = EI.CB(new EI(64f, 64f));
			AB = YL.LR(material, sz, shader, name, null, null, null, false, 0f, layer, 0f, YM.CE, 1f);
			AB.YL = new UnityEngine.Vector3(0.3f, 0.3f, 0f);
			KK.IB(AB, 270f);
		}

		public void FB()
		{
			_isEnabled = true;
		}

		public void GB()
		{
			// While assets load, hiding is skipped and EB keeps its value, so KB can hide the
			// marker when loading ends.
			if (_assetLoading)
			{
				return;
			}
			_isEnabled = false;
			EB = false;
			ZJ.EB(AB, 0f, 0.15f, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.3f, null, null);
		}

		public void HB(UnityEngine.Vector3 position)
		{
			ShowMarker(position);
		}

		/// <summary>
		/// Only KHD.CB contacts show the marker.
		/// </summary>
		public void IB(UnityEngine.Vector3 position, KHD contact)
		{
			if (contact != KHD.CB)
			{
				return;
			}
			ShowMarker(position);
		}

		public void Dispose()
		{
			PM.AB<SM>(_ballMarker);
			UJ.AB(AB);
		}

		public void JB()
		{
			_assetLoading = true;
		}

		/// <summary>
		/// Ends the loading state; a marker left showing gets EB cleared and is passed to ZJ.EB
		/// with 0.5f.
		/// </summary>
		public void KB()
		{
			_assetLoading = false;
			if (!EB)
			{
				return;
			}
			EB = false;
			ZJ.EB(AB, 0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.5f, null, null);
		}

		private void ShowMarker(UnityEngine.Vector3 topDownPosition)
		{
			// While EB is set, new positions are ignored until GB or KB clears it.
			if (EB || !_isEnabled || _assetLoading)
			{
				return;
			}
			EB = true;
			ZJ.XB(AB, true);
			// x is clamped to ±2.405 and z to ±4.403, e.g. x 3.0 becomes 2.405; y is fixed at
			// 2.501.
			AB.LL.transform.position = new UnityEngine.Vector3(
				GK.EB(topDownPosition.x, -2.405f, 2.405f),
				2.501f,
				GK.EB(topDownPosition.z, -4.403f, 4.403f));
			ZJ.VB(AB, 1f, false);
		}

		private void SetMarkerColour(IJD.GJD color)
		{
			// GJD.BB and GJD.CB get their own hex colours; any other value uses XJ.FB with all
			// channels at 255.
			if (color == IJD.GJD.BB)
			{
				_ballMarker.VB.SetColor("_Color", XJ.EB("efb333"));
				return;
			}
			if (color == IJD.GJD.CB)
			{
				_ballMarker.VB.SetColor("_Color", XJ.EB("e4ca31"));
				return;
			}
			_ballMarker.VB.SetColor("_Color", XJ.FB(255f, 255f, 255f, 255f));
		}
	}

	public sealed class XWB : WWB
	{
		public XWB() { }

		/// <summary>
		/// Each call returns a new ZWB, so no two users share its done state.
		/// </summary>
		public YWB HB() { return new ZWB(); }
	}

	public sealed class ZWB : YWB
	{
		private bool isDone;

		public ZWB() { }

		public bool LB
		{
			get { return this.isDone; }
			private set { this.isDone = value; }
		}

		public UnityEngine.Vector3 MB(UnityEngine.Vector3 position) { return position; }

		public bool NB(GAD ball) { return true; }

		/// <summary>
		/// LB turns true after the first return; NB accepts any ball and the shot comes straight
		/// from shotMaker.MB.
		/// </summary>
		public ZHB OB(IYC shotMaker, GAD ball, AZC context)
		{
			this.LB = true;
			return shotMaker.MB();
		}

		public override string ToString() { return DUC.AB("Default Defensive Return Pattern", 1, null); }
	}

	public sealed class AXB : WWB
	{
		private readonly float _amount;

		private readonly int _minReturns;

		private readonly int _maxReturns;

		public AXB(float amount, int minReturns, int maxReturns)
		{
			_amount = amount;
			_minReturns = minReturns;
			_maxReturns = maxReturns;
		}

		public YWB HB() { return new BXB(_amount, this._minReturns, _maxReturns); }
	}

	public sealed class BXB : YWB
	{
		private readonly float _amount;
		private readonly int _returnCount;
		private int _returnsMade;

		public BXB(float amount, int minReturns, int maxReturns)
		{
			_amount = amount;
			// Max is included: minReturns 2 and maxReturns 4 give 2, 3 or 4, and a count of 0
			// makes LB true before any return.
			_returnCount = UnityEngine.Random.Range(minReturns, maxReturns + 1);
		}

		public bool LB { get { return this._returnsMade >= this._returnCount; } }

		public UnityEngine.Vector3 MB(UnityEngine.Vector3 position) { return position; }

		/// <summary>
		/// Only balls whose PC is false are taken.
		/// </summary>
		public bool NB(GAD ball) { return !ball.PC; }

		public ZHB OB(IYC shotMaker, GAD ball, AZC context)
		{
			this._returnsMade++;
			// Every call counts a return; balls above y 3.004 get a VXC carrying amount twice,
			// lower ones a GYC aimed at Centre with 0.9f.
			if (ball.VB.y > 3.004f)
			{
				return new VXC(this._amount, HYC.Any, true, this._amount);
			}
			return new GYC(0f, HYC.Centre, true, null, 0.9f);
		}

		public override string ToString()
		{
			return DUC.AB("Setup For Smash Return Pattern", 1, null);
		}
	}

	[RF]
	public sealed class EXB : WWB
	{
		private readonly Func<YWB> _makePattern;

		public EXB(float amount, int minCount, int maxCount)
		{
			// Each constructor captures its arguments in a closure, so HB builds a new FXB with
			// the same settings per call and patterns never share state.
			this._makePattern = delegate ()
			{
				return new FXB(amount, minCount, maxCount);
			};
		}

		public EXB(float minAmount, float maxAmount, int minCount, int maxCount, float factor, float? limit = null)
		{
			this._makePattern = delegate ()
			{
				return new FXB(minAmount, maxAmount, minCount, maxCount, factor, limit);
			};
		}

		public YWB HB() { return this._makePattern(); }
	}
}
